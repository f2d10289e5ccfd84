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
        /// Inflates a new row for the list (rows are never recycled), gives it list layout params,
        /// full width and its own height, and ties a tap on it to the entry's Selected.
        /// </summary>
        protected static View SetCellBase(int layoutResource, int position, Context activity, ViewGroup parent, VMListEntry entryList)
        {
            var inflater = (LayoutInflater)activity.GetSystemService(Context.LayoutInflaterService);
            View view = inflater.Inflate(layoutResource, parent, false);
            view.LayoutParameters = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            Utils.ComponentBinder.Bind(view, position, entryList);
            return view;
        }
    }
}
