/*
 * Builds the row for one teen subscription. Name and birth date are bound, and background, state
 * label and icon are chosen from TeenState. The "old" labels are filled by copying text once
 * instead of binding. A tap on the row forwards to the entry's TeenButton, after first changing
 * the background of a row still in the Create state.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    class CatTeensListViewCell : BaseListViewCell
    {
        public CatTeensListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View cell = SetCellBase(Resource.Layout.CatTeensContentView, position, activity, parent, entryList);

            TextView oldNameLabel = (TextView)cell.FindViewById(Resource.Id.textView_name_old);
            TextView oldBirthDate = (TextView)cell.FindViewById(Resource.Id.textView_birthDate_old);
            TextView createTeenStateLabel = (TextView)cell.FindViewById(Resource.Id.labelTexto);
            TextView nameLabel = (TextView)cell.FindViewById(Resource.Id.label_name);
            TextView stateLabel = (TextView)cell.FindViewById(Resource.Id.label_state);
            ImageView icon = (ImageView)cell.FindViewById(Resource.Id.imageview_state);
            TextView birthDate = (TextView)cell.FindViewById(Resource.Id.label_birthDate);
            VMListEntryCatTeens teen = (VMListEntryCatTeens)entryList;

            ComponentBinder.Bind(nameLabel, teen.TeenNameLabel);
            ComponentBinder.Bind(birthDate, teen.TeenBirthDateLabel);
            // The three cases below share one rule: Create hides the state label and icon and
            // shows the create prompt, while Pending and Accept do the opposite and differ only in
            // text, chevron drawable and background. Any other state value leaves the views as the
            // layout defines them.
            switch (teen.TeenState)
            {
                case SubscriptionState.Create:
                    cell.SetBackgroundColor(AndroidColor.GetColorFromComponentColor(VMColor.White));
                    // Invisible, not Gone, so the hidden label and icon keep their space and the
                    // row keeps the same height in every state.
                    stateLabel.Visibility = ViewStates.Invisible;
                    icon.Visibility = ViewStates.Invisible;
                    // The text is copied once rather than bound, so later changes to
                    // TeenStateCreateLabel do not reach this view.
                    createTeenStateLabel.Text = teen.TeenStateCreateLabel.Text;
                    break;

                case SubscriptionState.Pending:
                    // This is the only state with a background other than white, set here from a
                    // literal colour string.
                    cell.SetBackgroundColor(Color.ParseColor("#F7F7F2"));
                    stateLabel.Text = teen.TeenStatePendingLabel.Text;
                    createTeenStateLabel.Visibility = ViewStates.Invisible;
                    icon.SetImageResource(Resource.Drawable.ic_chevron);
                    break;

                case SubscriptionState.Accept:
                    cell.SetBackgroundColor(AndroidColor.GetColorFromComponentColor(VMColor.White));
                    stateLabel.Text = teen.TeenStateActiveLabel.Text;
                    createTeenStateLabel.Visibility = ViewStates.Invisible;
                    icon.SetImageResource(Resource.Drawable.ic_chevron_orange);
                    break;
            }

            // These two labels are copied as plain text, unlike the bound name and birth-date
            // labels above.
            oldNameLabel.Text = teen.TeenNameTextLabel.Text;
            oldBirthDate.Text = teen.TeenBirthDateTextLabel.Text;

            cell.Click += (s, a) =>
            {
                // The state is read when the tap happens, not when the cell is built. The
                // background change shows feedback just before the button's action runs.
                if (teen.TeenState == SubscriptionState.Create)
                {
                    cell.SetBackgroundColor(Color.ParseColor("#eff9f6"));
                }

                teen.TeenButton.OnClick();
            };

            return cell;
        }
    }
}
