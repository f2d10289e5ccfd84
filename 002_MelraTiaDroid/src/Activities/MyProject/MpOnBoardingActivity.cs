/*
 * Runs a three-page onboarding carousel. A ViewPager holds the pages from
 * MpOnBoardingPagerAdapter, a DotIndicatorFragment marks the current page, and the skip and next
 * buttons move between pages. The PageSelected handler is the one place that records the current
 * page, swaps the skip/next bar for the continue bar on the last page and moves the dot, so swipes
 * and button presses all end up there. Continue opens objective creation. The home button and the
 * hardware back key both leave through NavigateBack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Fragments;
using System;
using MelraTia.Droid.Adapters.MyProject;

namespace MelraTia.Droid.Activities.MyProject

{
    [Activity(Label = "MpOnBoardingActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpOnBoardingActivity : MyProjectBaseActivity<MpOnBoardingViewModel>
    {
        /// <summary>
        /// The offscreen limit, the dot count and the last-page check all use this value, which
        /// makes index 2 the last page.
        /// </summary>
        const int _NUM_PAGES = 3;

        ViewPager _mPager;
        DotIndicatorFragment _dotIndicatorFragment;
        LinearLayout _bottomLayout;
        Button _skipButton;
        Button _nextButton;
        ImageButton _homeButton;
        LinearLayout _continueButtonLayout;
        Button _continueButton;
        


        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_mp_on_boarding);
            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            // The back press is reported to analytics under the screen's name before navigating
            // back.
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);
            ViewModel.NavigateBack();
        }

        /// <summary>
        /// The dot container is emptied before a new indicator fragment is added, so calling this
        /// again does not stack a second row of dots on the first. CommitAllowingStateLoss still
        /// commits if the activity state has already been saved, where a plain Commit would throw.
        /// </summary>
        void AddDotIndicatorView(int numberOfItems)
        {
            Android.Support.V4.App.FragmentManager fragmentManager = SupportFragmentManager;

            LinearLayout llDotIndicator = this.FindViewById<LinearLayout>(Resource.Id.ll_dot_indicator);
            llDotIndicator.RemoveAllViews();
            llDotIndicator.Invalidate();

            var transaction = fragmentManager.BeginTransaction();
            _dotIndicatorFragment = new DotIndicatorFragment();
            _dotIndicatorFragment.SetNumberOfItems(numberOfItems, false, true);
            transaction.Add(llDotIndicator.Id, _dotIndicatorFragment);
            transaction.CommitAllowingStateLoss();
        }

        void UpdateSelectedIndicatorDot(int selectedIndex)
        {
            // The fragment takes a 1-based position, so page 0 selects dot 1 and page 2 selects
            // dot 3. While the field is still null, before AddDotIndicatorView runs, the update is
            // skipped.
            if (_dotIndicatorFragment != null)
                _dotIndicatorFragment.UpdateSelectedItem(selectedIndex + 1);
        }

        public override void DefineViewComponents()
        {
            _mPager = FindViewById<ViewPager>(Resource.Id.container);
            _bottomLayout = FindViewById<LinearLayout>(Resource.Id.bottom_layout);
            _skipButton = FindViewById<Button>(Resource.Id.skip_button);
            _nextButton = FindViewById<Button>(Resource.Id.next_button);
            _homeButton = FindViewById<ImageButton>(Resource.Id.onboarding_logo);
            _continueButtonLayout = FindViewById<LinearLayout>(Resource.Id.continue_layout);
            _continueButton = FindViewById<Button>(Resource.Id.btn_continue);

            SetupView();
        }
        public override void UpdateContent()
        {
        }

        /// <summary>
        /// Clickability and the background drawable change together, so the button looks disabled
        /// whenever it ignores taps.
        /// </summary>
        public void EnableContinueButton(bool enabled)
        {
            _continueButton.Clickable = enabled;
            _continueButton.Background = enabled ? ContextCompat.GetDrawable(this, Resource.Drawable.shape) : ContextCompat.GetDrawable(this, Resource.Drawable.shape_disabled);
        }
        private void SetCurrentItem(int index)
        {
            RunOnUiThread(() =>
            {
                // Out-of-range indexes are dropped. When next is pressed on the last page it asks
                // for _currentPage + 1, and if that is not below the adapter's Count the pager
                // stays where it is.
                if (_mPager != null && _mPager.Adapter.Count > index)
                {
                    _mPager.SetCurrentItem(index, true);
                    UpdateSelectedIndicatorDot(index);
                }
                
            });
        }

        /// <summary>
        /// Only the PageSelected handler writes this field, and the next button reads it to work
        /// out its target page.
        /// </summary>
        int _currentPage = 0;

        private void SetupView()
        {
            _skipButton.Click += delegate {
                // Skip jumps straight to page 2, the last page, and the PageSelected handler then
                // shows the continue bar.
                SetCurrentItem(2);
            };

            _nextButton.Click += delegate {
                SetCurrentItem(_currentPage + 1);
            };
             
            _skipButton.Text = ViewModel.OnBoardingSkipLabel.ToUpper();
            _nextButton.Text = ViewModel.OnBoardingNextLabel.ToUpper();
            _homeButton.Click += (sender, args) => ViewModel.NavigateBack();
            _continueButton.Clickable = false;
            _continueButton.Click += (sender, args) => ViewModel.GoToCreateObjective();
            // With a limit of 2 the pager keeps both other pages alive beside the visible one, so
            // all three pages stay loaded.
            _mPager.OffscreenPageLimit = _NUM_PAGES - 1;
            var mPagerAdapter = new MpOnBoardingPagerAdapter(SupportFragmentManager, this.Resources, this);
            _mPager.Adapter = mPagerAdapter;
            AddDotIndicatorView(_NUM_PAGES);

            // Swipes and button moves both raise this event. For example, selecting position 2
            // (equal to _NUM_PAGES - 1) hides the bottom bar and shows continue, while positions 0
            // and 1 bring the bottom bar back.
            _mPager.PageSelected += (sender, args) =>
            {
                _currentPage = args.Position;
                if (args.Position == _NUM_PAGES - 1 )
                {
                    _bottomLayout.Visibility = ViewStates.Gone;
                    _continueButtonLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    _bottomLayout.Visibility = ViewStates.Visible;
                    _continueButtonLayout.Visibility = ViewStates.Gone;
                }
                UpdateSelectedIndicatorDot(args.Position);
            };
            
            SetCurrentItem(0);
            // Attaching an Android Click handler makes the view clickable again, which undoes the
            // earlier assignment. The flag is therefore cleared once more here, after all handlers
            // are attached, and the button only takes taps once EnableContinueButton turns it on.
            _continueButton.Clickable = false;
        }
    }

}
