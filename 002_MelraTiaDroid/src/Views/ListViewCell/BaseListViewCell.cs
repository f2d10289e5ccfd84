using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Base of the list rows: each row class inflates its own layout through SetCellBase and binds
    /// the entry's components to the views in it.
    /// </summary>
    public class BaseListViewCell : View
    {
        public BaseListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        /// <summary>
        /// Inflates a new row for the list (rows are never recycled) and gives it list layout
        /// params, full width and its own height.
        /// </summary>
        protected static View SetCellBase(int layoutResource, int position, Context activity, ViewGroup parent, VMListEntry entryList)
        {
            var inflater = (LayoutInflater)activity.GetSystemService(Context.LayoutInflaterService);
            View view = inflater.Inflate(layoutResource, parent, false);
            view.LayoutParameters = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            return view;
        }
    }
}
