/*
 * Shows four description/value pairs taken from a FlipViewItem. SetData may be called before or
 * after the view exists. It stores the item and refreshes immediately only when the view is
 * present. Otherwise OnCreateView applies the stored item. With no item, UpdateView does nothing
 * and the layout keeps its own text.
 */
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using DorroVan;

namespace MelraTia.Droid.Fragments
{
    public class FlipViewContentFragment : Android.Support.V4.App.Fragment
    {
        View _rootView;
        /// <summary>
        /// Set through SetData, possibly before OnCreateView has run.
        /// </summary>
        FlipViewItem _flipViewItem;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_flipview_content, container, false);

            UpdateView();

            return _rootView;
        }

        public void SetData(FlipViewItem flipViewItem)
        {
            _flipViewItem = flipViewItem;

            // Before OnCreateView the item is only stored, since there are no views to fill yet.
            if (_rootView != null)
                UpdateView();
        }

        void UpdateView()
        {
            // Without an item the layout's own text stays in place.
            if (_flipViewItem == null)
                return;

            // The eight TextViews are looked up again on every call rather than kept in fields.
            var tvSubItem1Description = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem1Description);
            var tvSubItem2Description = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem2Description);
            var tvSubItem3Description = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem3Description);
            var tvSubItem4Description = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem4Description);

            var tvSubItem1Value = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem1Value);
            var tvSubItem2Value = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem2Value);
            var tvSubItem3Value = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem3Value);
            var tvSubItem4Value = (TextView)_rootView.FindViewById(Resource.Id.tvSubItem4Value);

            tvSubItem1Description.Text = _flipViewItem.SubItem1Description;
            tvSubItem2Description.Text = _flipViewItem.SubItem2Description;
            tvSubItem3Description.Text = _flipViewItem.SubItem3Description;
            tvSubItem4Description.Text = _flipViewItem.SubItem4Description;

            tvSubItem1Value.Text = _flipViewItem.SubItem1Value;
            tvSubItem2Value.Text = _flipViewItem.SubItem2Value;
            tvSubItem3Value.Text = _flipViewItem.SubItem3Value;
            tvSubItem4Value.Text = _flipViewItem.SubItem4Value;
        }
    }
}
