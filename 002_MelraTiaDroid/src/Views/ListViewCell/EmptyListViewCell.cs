/*
 * Builds a blank spacer row whose height is the entry's Height multiplied by BaseHeight pixels.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    class EmptyListViewCell : BaseListViewCell
    {

        public EmptyListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        /// <summary>
        /// This is the height unit in pixels. For example, an entry Height of 3 gives a 72 px row.
        /// </summary>
        const int BaseHeight = 24;

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.EmptyListCell, position, activity, parent, entryList);
            Android.Widget.AbsListView.LayoutParams layoutParams = (Android.Widget.AbsListView.LayoutParams)v.LayoutParameters;

            // Entries of any other type keep whatever height SetCellBase produced.
            if (entryList is VMListEntryEmpty listEntry)
            {
                layoutParams.Height = ((VMListEntryEmpty)entryList).Height * BaseHeight;
            }
            // The params object is assigned back so the list picks up the new height.
            v.LayoutParameters = layoutParams;

            return v;
        }
    }
}
