/*
 * Inflates the dropdown-subscription layout through SetCellBase and casts the entry to
 * VMListEntryDropdownSubscription. Nothing is bound, so the row shows only what the layout itself
 * defines.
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
    class DropdownSubscriptionListViewCell : BaseListViewCell
    {
        public DropdownSubscriptionListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.DropdownSubscriptionListCell, position, activity, parent, entryList);
            // The result of the cast is unused, but the cast still throws for any other entry
            // type.
            VMListEntryDropdownSubscription castedVm = (VMListEntryDropdownSubscription)entryList;

            return v;
        }

    }
}
