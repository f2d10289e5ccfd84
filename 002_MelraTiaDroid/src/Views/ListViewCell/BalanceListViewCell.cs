using Android.Content;
using Android.Util;
using Android.Views;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Row of a VMListEntryBalance; the entry carries no components of its own, so the row only
    /// passes its tap on to the entry.
    /// </summary>
    class BalanceListViewCell : BaseListViewCell
    {
        public BalanceListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.BalanceListItem, position, activity, parent, entryList);
            return v;
        }
    }
}
