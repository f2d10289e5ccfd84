/*
 * Shows the view model's cards in a pager whose neighbouring pages peek in from the sides, with a
 * dot indicator below. The select button passes the index of the card on screen to
 * ViewModel.NavigateNext. DefineViewComponents finds the views, some of them inside the header,
 * and SetupView wires the handlers and sets the pager spacing. UpdateContent builds the adapter
 * and the dots once Cards is non-null. _currentPage is shared by the page handler, UpdateContent
 * and the select button.
 */
using Android.App;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.OtherComponents.Cmd.Adapters;
using System;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdPCRCardListActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRCardListActivity : CmdBaseActivity<CmdPCRCardListViewModel>
    {
        private Android.Support.V4.View.ViewPager _viewPager;
        private ConstraintLayout _dotsContainer;
        private CmdPcrDotIndicatorFragment _dotIndicatorFragment;
        private Android.Widget.Button _selectCardButton;
        private Android.Widget.Button _backBtn;
        private Android.Widget.Button _infoBtn;
        private AppCompatTextView _title;
        /// <summary>
        /// Index of the card on screen; set by page selection and reset to 0 whenever a new adapter
        /// is assigned.
        /// </summary>
        private int _currentPage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_cmd_pcr_card_list);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            var header = FindViewById(Resource.Id.header);
            _viewPager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.cmd_pcr_card_view_pager);
            _dotsContainer = FindViewById<ConstraintLayout>(Resource.Id.cmd_pcr_dot_indication_container);
            _selectCardButton = FindViewById<Android.Widget.Button>(Resource.Id.btn_select_card);
            _title = header.FindViewById<AppCompatTextView>(Resource.Id.cmd_pcr_card_list_activity_title);
            _infoBtn = header.FindViewById<Android.Widget.Button>(Resource.Id.generic_modal_info_btn);
            _backBtn = header.FindViewById<Android.Widget.Button>(Resource.Id.generic_modal_back_btn);
            SetupView();
        }

        public override void UpdateContent()
        {
            // When Cards is null the pager keeps its previous adapter, or none at all.
            if (ViewModel.Cards != null)
            {
                // One dot per card, so the indicator and the pager have the same count.
                AddDotIndicatorView(ViewModel.Cards.Count);
                var adapter = new CmdPcrCardListPageAdapter(SupportFragmentManager, ViewModel.Cards);
                _viewPager.Adapter = adapter;
                _currentPage = 0;
            }
        }

        private void SetupView()
        {
            _title.Text = ViewModel.Title;
            _backBtn.Click += (sender, e) =>
            {
                ViewModel.NavigateBack();
            };
            _selectCardButton.Text = ViewModel.SelectCardButtonText;
            _selectCardButton.Click += (sender, e) =>
            {
                // _currentPage follows the last PageSelected event and is reset to 0 when the
                // adapter is assigned. Before any swipe it keeps its default 0.
                ViewModel.NavigateNext(_currentPage);
            };
            _infoBtn.Click += (sender, e) =>
            {
                ViewModel.ShowHelp();
            };
            // Turning clipping off together with the 64 dp side padding lets neighbouring cards
            // show in the padding area; the vertical padding of 8 is given in raw pixels, not
            // converted from dp.
            _viewPager.SetClipToPadding(false);
            _viewPager.PageMargin = PxFromDp(24);
            _viewPager.SetPadding(PxFromDp(64), 8, PxFromDp(64), 8);
            _viewPager.PageSelected += ViewPagerPageSelected;
        }

        private void ViewPagerPageSelected(object sender, Android.Support.V4.View.ViewPager.PageSelectedEventArgs e)
        {
            UpdateSelectedIndicatorDot(e.Position);
        }

        /// <summary>
        /// Empties the container and commits a fresh CmdPcrDotIndicatorFragment holding
        /// numberOfItems dots, without throwing if the state has already been saved.
        /// </summary>
        private void AddDotIndicatorView(int numberOfItems)
        {
            var fragmentManager = SupportFragmentManager;
            _dotsContainer.RemoveAllViews();
            _dotsContainer.Invalidate();
            var fragmentTransaction = fragmentManager.BeginTransaction();
            _dotIndicatorFragment = new CmdPcrDotIndicatorFragment();
            _dotIndicatorFragment.SetNumberOfItems(numberOfItems);
            fragmentTransaction.Add(_dotsContainer.Id, _dotIndicatorFragment);
            fragmentTransaction.CommitAllowingStateLoss();
        }

        /// <summary>
        /// Converts to the indicator's one-based position (page 0 selects dot 1) and records the
        /// page for the select button.
        /// </summary>
        private void UpdateSelectedIndicatorDot(int selectedIndex)
        {
            _dotIndicatorFragment?.UpdateSelectedItem(selectedIndex + 1);
            _currentPage = selectedIndex;
        }

        /// <summary>
        /// Converts dp to pixels by multiplying by the screen density and adding 0.5 before
        /// truncation, which rounds to the nearest pixel: 3 dp at density 1.5 gives 4.5 + 0.5 = 5.
        /// </summary>
        public static int dip2px(Android.Content.Context context, float dpValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            return (int)((dpValue * scale) + 0.5f);
        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }
    }
}
