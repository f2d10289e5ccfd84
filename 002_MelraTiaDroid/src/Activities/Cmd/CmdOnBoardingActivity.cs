/*
 * Runs a three-page onboarding pager with a dot indicator, skip and next buttons on the early
 * pages, and a continue button on the last page. SetupView wires the buttons, installs the pager
 * adapter and a fresh dot fragment, and listens for page changes. The page handler keeps
 * _currentPage and previousPage up to date and swaps the bottom button bar for the continue layout
 * when page 2 is reached. SetCurrentItem is the only way the code changes pages and ignores any
 * index at or past the adapter's count. Back and close both leave for the ads screen, back through
 * the navigation service and close through the view model.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views.Animations;
using Android.Widget;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Fragments;
using Android.Support.Constraints;
using AlriTo.Core.ViewModel;
using Android.Support.V4.View;
using Android.Views;
using MelraTia.App;
using MelraTia.Droid.Fragments.Cmd.AccountCreation;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdOnBoardingActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdOnBoardingActivity : CmdBaseActivity<CmdOnBoardingViewModel>
    {
        private Android.Support.V4.View.ViewPager _mPager;
        private DotIndicatorFragment _dotIndicatorFragment;
        private ConstraintLayout _bottomLayout;
        private ConstraintLayout _continueButtonLayout;
        private Button _skipButton;
        private Button _nextButton;
        private Button _helpButton;
        private Button _closeButton;
        public Button _continueButton;
        /// <summary>
        /// Index of the selected page, set by PageSelected; the next button moves to this value
        /// plus one.
        /// </summary>
        private int _currentPage = 0;
        /// <summary>
        /// Page that was selected before the latest change; it decides whether the bottom bar is
        /// animated back in.
        /// </summary>
        private int previousPage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_cmd_onboarding);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.FadeInAnimationQuick, Resource.Animation.FadeOutAnimationQuick);
        }

        public override void OnBackPressed()
        {
            // Records the back press under the view model's screen name before navigating away.
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);
            ViewModel.NavigationService.GoBackToAds();
            OverridePendingTransition(Resource.Animation.SlideInRightAnimation, Resource.Animation.SlideOutLeftAnimation);
        }

        /// <summary>
        /// Clears the container, then adds a new DotIndicatorFragment with numberOfItems dots;
        /// CommitAllowingStateLoss lets the commit go through even after the activity state has
        /// been saved.
        /// </summary>
        private void AddDotIndicatorView(int numberOfItems)
        {
            var fragmentManager = SupportFragmentManager;
            ConstraintLayout indicatorContainer = (ConstraintLayout)FindViewById(Resource.Id.cmd_onBoarding_dotContainer);
            indicatorContainer.RemoveAllViews();
            indicatorContainer.Invalidate();
            var fragmentTransaction = fragmentManager.BeginTransaction();
            _dotIndicatorFragment = new DotIndicatorFragment();
            _dotIndicatorFragment.SetNumberOfItems(numberOfItems, myProject : true);
            fragmentTransaction.Add(indicatorContainer.Id, _dotIndicatorFragment);
            fragmentTransaction.CommitAllowingStateLoss();
        }

        /// <summary>
        /// Indicator positions are one-based, so page 0 selects dot 1; the null-conditional skips
        /// the call while no fragment exists.
        /// </summary>
        private void UpdateSelectedIndicatorDot(int selectedIndex)
        {
            _dotIndicatorFragment?.UpdateSelectedItem(selectedIndex + 1);
        }

        public override void DefineViewComponents()
        {
            _mPager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.cmd_onBoardingViewPager);
            _bottomLayout = FindViewById<ConstraintLayout>(Resource.Id.cmd_onBoarding_bottomButtons);
            _skipButton = FindViewById<Button>(Resource.Id.cmd_onBoarding_skip);
            _nextButton = FindViewById<Button>(Resource.Id.cmd_onBoarding_next);
            _closeButton = FindViewById<Button>(Resource.Id.cmd_onBoarding_close);
            _helpButton = FindViewById<Button>(Resource.Id.cmd_onBoarding_help);
            _continueButtonLayout = FindViewById<ConstraintLayout>(Resource.Id.cmd_continue_button_layout);
            _continueButton = FindViewById<Button>(Resource.Id.cmd_onBoarding_continue);
            SetupView();
        }

        public override void UpdateContent()
        {
        }

        /// <summary>
        /// Posts to the UI thread and drops out-of-range indexes: with 3 pages, an index of 3 is
        /// ignored.
        /// </summary>
        private void SetCurrentItem(int index)
        {
            RunOnUiThread(() =>
            {
                if (_mPager == null || _mPager.Adapter.Count <= index)
                    return;

                _mPager.SetCurrentItem(index, true);
                UpdateSelectedIndicatorDot(index);
            });
        }

        private void SetupView()
        {
            _skipButton.Click += (object sender, EventArgs args) =>
            {
                // Skip jumps straight to the last page, index 2.
                SetCurrentItem(2);
            };
            _nextButton.Click += (object sender, EventArgs args) =>
            {
                SetCurrentItem(_currentPage + 1);
            };
            _skipButton.Text = ViewModel.CmdOnBoardingSkipLabel.ToUpper();
            _nextButton.Text = ViewModel.CmdOnBoardingNextLabel.ToUpper();
            _closeButton.Click += (object sender, EventArgs args) =>
            {
                ViewModel.GoToAds();
            };
            _helpButton.Text = ViewModel.CmdOnBoardingHelpLabel;
            _helpButton.Click += (sender, args) =>
            {
                ViewModel.GoToCmdContactUser();
            };
            _continueButton.Text = ViewModel.CmdOnBoardingStartText;
            // Set again after all handlers and the pager are configured.
            _continueButton.Clickable = true;

            _continueButton.Click += (object sender, EventArgs args) =>
            {
                ViewModel.NavigateNextAsync();
            };

            // A limit of 2 keeps both neighbours alive, so with three pages none of them is
            // destroyed while swiping.
            _mPager.OffscreenPageLimit = 2;
            var pagerAdapter = new CmdOnBoardingPagerAdapter(SupportFragmentManager, Resources, this);
            _mPager.Adapter = pagerAdapter;
            // Three dots, matching the three pages whose last index, 2, is checked by the page
            // handler and the skip button.
            AddDotIndicatorView(3);

            _mPager.PageSelected += (object sender, ViewPager.PageSelectedEventArgs args) =>
            {
                previousPage = _currentPage;
                _currentPage = args.Position;

                // The continue layout is hidden on every page change; only the page 2 branch shows
                // it again.
                _continueButtonLayout.Visibility = ViewStates.Gone;
                var continueButton = FindViewById<Button>(Resource.Id.cmd_onBoarding_continue);
                var bottomButtonsLayout = FindViewById<ConstraintLayout>(Resource.Id.cmd_onBoarding_bottomButtons);
                // Last page: the bottom bar is hidden and the continue button fades in inside its
                // now visible layout.
                if (args.Position == 2)
                {
                    bottomButtonsLayout.ClearAnimation();
                    continueButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.ReverseFadeOutAnimationQuick));
                    _bottomLayout.Visibility = ViewStates.Gone;
                    _continueButtonLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    // Coming back to page 1 from page 2 restores the bottom bar; coming from page
                    // 0 skips this because the bar was never hidden.
                    if (args.Position == 1 && previousPage != 0)
                    {
                        bottomButtonsLayout.ClearAnimation();
                        continueButton.ClearAnimation();
                        _continueButtonLayout.Visibility = ViewStates.Gone;
                        _bottomLayout.Visibility = ViewStates.Visible;
                        bottomButtonsLayout.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.ReverseFadeOutAnimationQuick));
                    }

                }
                RunOnUiThread(() =>
                {
                    UpdateSelectedIndicatorDot(args.Position);
                });
            };

            // Opens on page 0 and, through SetCurrentItem, selects dot 1 directly.
            SetCurrentItem(0);
            _continueButton.Clickable = true;
        }
    }
}
