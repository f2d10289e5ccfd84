/*
 * Builds the header row for a card's movement list: a title label and a deposit button, both bound
 * to the matching parts of a CAListEntryCardMovementsTopBar entry.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    class CardMovementsTopBarListViewCell : BaseListViewCell
    {
        public CardMovementsTopBarListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.CardMovementsTopBarListCell, position, activity, parent, entryList);

            TextView titleLabel = v.FindViewById<TextView>(Resource.Id.titleLabel);

            Button btn = v.FindViewById<Button>(Resource.Id.cardMovementsTopBarDepositButton);

            // The direct cast throws for any other entry type. Only the two views looked up above
            // are bound.
            CAListEntryCardMovementsTopBar cAListEntryCardMovementsTopBar = (CAListEntryCardMovementsTopBar)entryList;

            ComponentBinder.Bind(titleLabel, cAListEntryCardMovementsTopBar.Title);
            // Binding hands the button to the view-model's Button component.
            ComponentBinder.Bind(btn, cAListEntryCardMovementsTopBar.Button);

            return v;
        }
    }
}
