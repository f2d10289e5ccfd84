/*
 * Builds a horizontally swipeable row. A ViewPager is fed by ScreenSlidePagerAdapter, which makes
 * one FlipViewContentFragment for each item of a VMListEntryFlipView. When there is more than one
 * item, a DotIndicatorFragment is placed into the dot container through the activity's support
 * fragment manager and is told the selected page on every swipe. The context passed in must be a
 * FragmentActivity, because the pager adapter and the dot fragment both use its
 * SupportFragmentManager.
 */
using System;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    class FlipViewListViewCell : BaseListViewCell
    {
        public FlipViewListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context context, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.FlipViewContentView, position, context, parent, entryList);
            // The cast uses as, so any other context gives null, and the next use of activity
            // throws NullReferenceException.
            FragmentActivity activity = context as FragmentActivity;
            VMListEntryFlipView castedVM = entryList as VMListEntryFlipView;
            FragmentManager supportFragmentManager = activity.SupportFragmentManager;
            ViewPager pager = (ViewPager)v.FindViewById(Resource.Id.ScreenSlidePager);
            ScreenSlidePagerAdapter pagerAdapter = new ScreenSlidePagerAdapter(supportFragmentManager, entryList);

            pager.Adapter = pagerAdapter;
            LinearLayout dotIndicatorContainer = (LinearLayout)v.FindViewById(Resource.Id.dotIndicatorContainer);

            // The container is emptied first, so a reused cell does not keep dots from an earlier
            // build.
            dotIndicatorContainer.RemoveAllViews();
            dotIndicatorContainer.Invalidate();

            // A single item gets no dots and no page listener.
            if (castedVM.Items.Count > 1)
            {
                FragmentTransaction transaction = supportFragmentManager.BeginTransaction();
                Fragments.DotIndicatorFragment dotFragent = new Fragments.DotIndicatorFragment();
                transaction.Replace(dotIndicatorContainer.Id, dotFragent, "dotIndicatorFragment");
                transaction.Commit();

                // The item count is given right after Commit. The transaction is scheduled rather
                // than run at once, so this call happens before the fragment is attached.
                dotFragent.SetNumberOfItems(castedVM.Items.Count, true);

                pager.PageSelected += (object sender, ViewPager.PageSelectedEventArgs args) =>
                {
                    // ViewPager positions start at 0 and the indicator counts from 1. Swiping to
                    // the first page sends 1, and the third page sends 3.
                    dotFragent.UpdateSelectedItem(args.Position + 1);
                };
            }

            return v;
        }
    }

    /// <summary>
    /// Supplies a new content fragment for each page of a flip-view entry.
    /// FragmentStatePagerAdapter may drop fragments of pages out of view, and GetItem builds them
    /// again from the same items when needed.
    /// </summary>
    class ScreenSlidePagerAdapter : FragmentStatePagerAdapter
    {
        VMListEntryFlipView _entryList;

        public ScreenSlidePagerAdapter(FragmentManager fm, VMListEntry entryList) : base(fm)
        {
            // This uses as, so an entry of another type leaves the field null, and both GetItem
            // and Count then throw.
            _entryList = entryList as VMListEntryFlipView;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            Android.Support.V4.App.Fragment fragment = new Fragments.FlipViewContentFragment();
            // The position is used directly as an index, so it must be below Items.Count, which
            // Count reports to the pager.
            FlipViewItem data = _entryList.Items[position];

            Fragments.FlipViewContentFragment castedFragment = fragment as Fragments.FlipViewContentFragment;

            castedFragment.SetData(data);

            return fragment;
        }

        public override int Count => _entryList.Items.Count;
    }

}
