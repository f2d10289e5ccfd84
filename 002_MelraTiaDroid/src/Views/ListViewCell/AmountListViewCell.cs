using Android.Content;
using Android.Util;
using Android.Views;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Row of a VMListEntryAmount; the entry carries no components of its own, so the row only
    /// passes its tap on to the entry.
    /// </summary>
    class AmountListViewCell : BaseListViewCell
    {
        public AmountListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.AmountListItem, position, activity, parent, entryList);
            return v;
        }
    }
}
