/*
 * Presents the DP options as swipeable cards in a ViewPager with a dot indicator, and moves on
 * with the card the user is looking at. SetupView wires the buttons and the pager, and
 * UpdateContent builds the indicator and the pager adapter once the view model has cards. The
 * page-selected handler keeps _currentPage and the indicator in step, and the select button passes
 * _currentPage to NavigateNext.
 */
using Android.App;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.OtherComponents.DPNet.Adapters;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetOnboardActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetOnboardActivity : DPNetBaseActivity<DPNetOnboardViewModel>
    {
        private ViewPager _viewPager;
        private ConstraintLayout _dotsContainer;
        private Button _selectDPButton, _toolbarBackButton;
        private CmdPcrDotIndicatorFragment _dotIndicatorFragment;
        private AppCompatTextView _title;
        /// <summary>
        /// Index of the card on screen. It stays 0 if the user never swipes, so the first card is
        /// passed by default.
        /// </summary>
        private int _currentPage = 0;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.dp_net_onboard);

            base.OnCreate(savedInstanceState);     
        }

        public override void DefineViewComponents()
        {
            _toolbarBackButton = FindViewById<Button>(Resource.Id.topbarCancel);
            _selectDPButton = FindViewById<Button>(Resource.Id.select_dp_btn);
            _viewPager = FindViewById<ViewPager>(Resource.Id.onboard_viewpager);
            _dotsContainer = FindViewById<ConstraintLayout>(Resource.Id.indicator_container);
            _title = FindViewById<AppCompatTextView>(Resource.Id.topbarTitle);
            SetupView();
        }

        private void SetupView()
        {
            _title.Text = ViewModel.Title;
            _toolbarBackButton.Click += (sender, e) => ViewModel.NavigateBack();
            _selectDPButton.Text = ViewModel.SelectDPButtonText;
            _selectDPButton.Click += (sender, e) => ViewModel.NavigateNext(_currentPage);

            // With clipping turned off, the horizontal padding leaves room for the neighbouring
            // cards to show beside the current one.
            _viewPager.SetClipToPadding(false);
            _viewPager.PageMargin = PxFromDp(24);
            _viewPager.SetPadding(PxFromDp(64), 8, PxFromDp(64), 8);
            _viewPager.PageSelected += ViewPagerPageSelected;
        }

        public override void UpdateContent()
        {
            // Without cards nothing is built. With exactly one card the pager is set but no
            // indicator is added.
            if (ViewModel.Cards == null) return;
            if (ViewModel.Cards.Count > 1) AddDotIndicatorView(ViewModel.Cards.Count);
            // The page count comes from InfoList, while the dot count comes from Cards.
            _viewPager.Adapter = new DPNetOnboardPageAdapter(SupportFragmentManager, ViewModel.InfoList);
        }

        void ViewPagerPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            UpdateSelectedIndicatorDot(e.Position);
        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        private void AddDotIndicatorView(int numberOfItems)
        {
            FragmentManager fragmentManager = SupportFragmentManager;
            _dotsContainer.RemoveAllViews();
            _dotsContainer.Invalidate();
            FragmentTransaction fragmentTransaction = fragmentManager.BeginTransaction();

            _dotIndicatorFragment = new CmdPcrDotIndicatorFragment();
            _dotIndicatorFragment.SetNumberOfItems(numberOfItems);
            fragmentTransaction.Add(_dotsContainer.Id, _dotIndicatorFragment);

            // CommitAllowingStateLoss does not throw if the activity state was already saved, but
            // the change may then be lost on restore.
            fragmentTransaction.CommitAllowingStateLoss();
        }

        private void UpdateSelectedIndicatorDot(int selectedIndex)
        {
            // The indicator takes a position one higher than the pager, so page 0 lights dot 1.
            // The null check covers single-card lists, where no indicator was created.
            _dotIndicatorFragment?.UpdateSelectedItem(selectedIndex+1);
            _currentPage = selectedIndex;
        }
    }
}
