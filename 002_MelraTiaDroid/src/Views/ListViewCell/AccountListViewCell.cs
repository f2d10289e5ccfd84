/*
 * Builds the row for one multi-selection option. GetCell casts the entry, inflates AccountListItem
 * through SetCellBase, binds the option's title, and shows the check image only while the option
 * is selected.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Selectable option row: its title, with a check mark while it is the selected one.
    /// </summary>
    class AccountListViewCell : BaseListViewCell
    {
        public AccountListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var option = (VMListEntryMultiSelectionOption)entryList;
            View v = SetCellBase(Resource.Layout.AccountListItem, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTitle), option.TitleLabel);
            // Invisible, unlike Gone, keeps the image's space in the layout, so the row's width
            // split does not change when selection toggles.
            v.FindViewById<ImageView>(Resource.Id.imageview_check).Visibility = option.IsSelected ? ViewStates.Visible : ViewStates.Invisible;

            return v;
        }
    }
}
