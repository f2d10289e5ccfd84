/*
 * Lets the user choose a branch from either a list page or a map page in a two-page pager, with a
 * search bar that filters the view model's data. The tab buttons and swipes switch pages, and
 * every page change clears the search, restores the header and sets ViewModel.IsOnMap. Typed text
 * goes through OnQueryTextChange to ViewModel.SearchFor, and UpdateContent then asks every
 * fragment in the adapter to refresh. _searchBarIsOpen decides whether back closes the search or
 * leaves the screen. Picking an item calls OnCellPicked and navigates back once the search bar's
 * slide-out animation ends.
 */
using MelraTia.Droid.Activities.Base;
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using Android.Views;
using Android.Views.Animations;
using Android.Support.V7.Widget;
using Android.Widget;
using MelraTia.Droid.Fragments;
using Android.Support.V4.View;
using MelraTia.Droid.Fragments.Cmd.AccountCreation.Base;
using MelraTia.Droid.OtherComponents.Cmd;
using AlriTo.Core.ViewModel;
using MelraTia.Droid.Extensions;
using Android.Support.Constraints;
using Android.Content;
using Android.Views.InputMethods;
using SearchView = Android.Widget.SearchView;
using MelraTia.Droid.Fragments.Cmd.AccountCreation;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdSelectAgencyActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdSelectAgencyActivity : CmdBaseActivity<CmdACChooseBranchViewModel>, SearchView.IOnQueryTextListener
    {
        private ViewPager _mPager;
        private CmdSelectAgencyPageAdapter _pagerAdapter;
        private CmdSelectAgencyMapFragment _bankMapFragment;
        private CmdSelectAgencyFragment _agencyListFragment;

        private AppCompatTextView _mainTitle;
        private AppCompatTextView _header;
        private Button _listButton;
        private Button _mapButton;
        private Button _searchButton;
        private Button _closeButton;
        private View _listLine;
        private View _mapLine;

        private RecyclerView _recyclerAgencyListView;
        private CmdOfficeAdapter _officeAdapter;
        private SearchView _searchBar;
        /// <summary>
        /// Passed to CanScrollVertically; a negative direction asks whether the list has content
        /// above its current position.
        /// </summary>
        private const int SCROLL_DIRECTION_UP = -1;
        /// <summary>
        /// Set by ShowKeyBoard and cleared by Clear; OnBackPressed reads it.
        /// </summary>
        private bool _searchBarIsOpen;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_select_cmd_agency);
            base.OnCreate(savedInstanceState);
            // AdjustPan makes the window pan to keep the focused field visible instead of resizing
            // the layout.
            Window.SetSoftInputMode(SoftInput.AdjustPan);
            OverridePendingTransition(Resource.Animation.SlideInRightAnimation, Resource.Animation.SlideInLeftAnimation);
        }

        /// <summary>
        /// Finds the list and heading again on every scroll, then gives the heading an elevation of
        /// 10 while the list is scrolled down and 0 once it is back at the top.
        /// </summary>
        public void RecyclerViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            var _constraintLayout = FindViewById<ConstraintLayout>(Resource.Id.cmd_agency_list_main_layout);
            _recyclerAgencyListView = _constraintLayout.FindViewById<RecyclerView>(Resource.Id.offices_list);
            _header = _constraintLayout.FindViewById<AppCompatTextView>(Resource.Id.agency_heading);
            _header.Elevation = _recyclerAgencyListView.CanScrollVertically(SCROLL_DIRECTION_UP) ? 10 : 0;
        }

        public override void DefineViewComponents()
        {
            _mPager = FindViewById<ViewPager>(Resource.Id.cmd_bank_details_pager);
            _mainTitle = FindViewById<AppCompatTextView>(Resource.Id.cmd_ac_choose_branch_title);
            _searchButton = FindViewById<Button>(Resource.Id.cmd_choose_office_search_button);
            _closeButton = FindViewById<Button>(Resource.Id.cmd_close_choose_office);
            _listButton = FindViewById<Button>(Resource.Id.cmd_choose_office_list_button);
            _mapButton = FindViewById<Button>(Resource.Id.cmd_choose_office_map_button);
            _listLine = FindViewById<View>(Resource.Id.cmd_choose_office_list_button_line);
            _mapLine = FindViewById<View>(Resource.Id.cmd_choose_office_map_button_line);
            _searchBar = FindViewById<SearchView>(Resource.Id.cmd_office_search_bar);
            SetupView();
            // Refreshes the fragments straight away; this relies on the adapter that SetupView has
            // just assigned.
            UpdateContent();
        }

        private void SetCurrentItem(int index)
        {
            RunOnUiThread(() =>
            {
                // Drops any index at or past the adapter's count; with two pages only 0 and 1
                // pass.
                if (_mPager == null || _mPager.Adapter.Count <= index)
                    return;

                _mPager.SetCurrentItem(index, true);
            });
        }

        /// <summary>
        /// Hides the search bar and brings back the header, then runs the slide-out in its
        /// item-press mode, which navigates back when the animation finishes.
        /// </summary>
        public void ItemPressed(int position)
        {
            _officeAdapter = new CmdOfficeAdapter(ViewModel);
            ViewModel.OnCellPicked(position);
            _searchBar.Visibility = ViewStates.Gone;
            _mainTitle.Visibility = ViewStates.Visible;
            _closeButton.Visibility = ViewStates.Visible;
            _searchButton.Visibility = ViewStates.Visible;
            SearchBarOutAnimation(true);
        }

        private void SetupView()
        {
            _listButton.Text = ViewModel.CmdOfficeListButtonTitle;
            _mapButton.Text = ViewModel.CmdOfficeMapButtonTitle;
            _mainTitle.Text = ViewModel.CmdChooseOfficeTitle;
            _searchButton.Click += (object sender, System.EventArgs args) =>
            {
                // Opening the search hides the title, close and search buttons so the bar takes
                // their place.
                _searchBar.Visibility = ViewStates.Visible;
                _mainTitle.Visibility = ViewStates.Gone;
                _closeButton.Visibility = ViewStates.Gone;
                _searchButton.Visibility = ViewStates.Gone;
                ShowKeyBoard();
                SearchBarInAnimation();
            };
            // Every change is filtered through OnQueryTextChange, and then each page fragment
            // reloads its data.
            _searchBar.QueryTextChange += (object sender, SearchView.QueryTextChangeEventArgs args) =>
            {
                OnQueryTextChange(args.NewText);
                UpdateContent();
            };
            // Submitting only hides the keyboard; the query and the search bar stay as they are.
            _searchBar.QueryTextSubmit += (object sender, SearchView.QueryTextSubmitEventArgs args) =>
            {
                HideKeyboardForView(this);
            };
            _searchBar.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                var imm = (InputMethodManager)GetSystemService(InputMethodService);
                // The soft keyboard is hidden as soon as the search bar loses focus.
                if (!args.HasFocus)
                {
                    imm.HideSoftInputFromWindow(_searchBar.WindowToken, HideSoftInputFlags.None);
                }
            };

            // Looks up the search view's own clear button by its framework resource name so a
            // click handler can be attached to it.
            int searchIconId = _searchBar.Context.Resources.GetIdentifier("android:id/search_close_btn", null, null);
            _searchBar.FindViewById<ImageView>(searchIconId).Click += (object sender, System.EventArgs args) =>
            {
                // The clear button empties and closes the search without navigating, because
                // isPressItem is false.
                Clear();
                SearchBarOutAnimation(false);
            };
            _closeButton.Click += (object sender, System.EventArgs args) =>
            {
                ViewModel.NavigateBack();
            };
            _listButton.Click += (object sender, System.EventArgs args) =>
            {
                SetCurrentItem(0);
            };
            _mapButton.Click += (object sender, System.EventArgs args) =>
            {
                SetCurrentItem(1);
            };

            // With two pages, a limit of 1 keeps both the list and the map fragment alive.
            _mPager.OffscreenPageLimit = 1;
            _pagerAdapter = new CmdSelectAgencyPageAdapter(SupportFragmentManager);
            _mPager.Adapter = _pagerAdapter;
            _mPager.PageSelected += (object sender, ViewPager.PageSelectedEventArgs args) =>
            {
                // Any page change resets the filter to an empty query and restores the header.
                ViewModel.SearchFor(string.Empty);
                _mainTitle.Visibility = ViewStates.Visible;
                _closeButton.Visibility = ViewStates.Visible;
                _searchButton.Visibility = ViewStates.Visible;
                _searchBar.Visibility = ViewStates.Gone;
                switch (args.Position)
                {
                    case 0:
                        // The list page is looked up and given the scroll handler on every
                        // selection of page 0.
                        _recyclerAgencyListView = FindViewById<RecyclerView>(Resource.Id.offices_list);
                        _recyclerAgencyListView.ScrollChange += RecyclerViewScrollChange;
                        _mapLine.Visibility = ViewStates.Gone;
                        _listLine.Visibility = ViewStates.Visible;
                        // The inactive tab is dimmed to 0.7 opacity and its underline hidden.
                        _mapButton.Alpha = 0.7f;
                        _listButton.Alpha = 1;
                        ViewModel.IsOnMap = false;
                        break;
                    case 1:
                        _mapLine.Visibility = ViewStates.Visible;
                        _listLine.Visibility = ViewStates.Gone;
                        _mapButton.Alpha = 1;
                        _listButton.Alpha = 0.7f;
                        ViewModel.IsOnMap = true;
                        break;
                }
            };

            SetCurrentItem(0);
        }

        /// <summary>
        /// Casts the adapter to CmdSelectAgencyPageAdapter and each fragment to
        /// BaseCmdSelectAgencyFragment; a fragment of another type makes the foreach throw
        /// InvalidCastException.
        /// </summary>
        public override void UpdateContent()
        {
            foreach (BaseCmdSelectAgencyFragment fragment in (_mPager.Adapter as CmdSelectAgencyPageAdapter).Fragments)
            {
                fragment.UpdateData();
            }
        }

        /// <summary>
        /// Lowercases the text before filtering, so "LIS" is searched as "lis"; returning true
        /// marks the change as handled.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            _officeAdapter = new CmdOfficeAdapter(ViewModel);
            newText = newText.ToLower();
            ViewModel.SearchFor(newText);
            _officeAdapter.Items = ViewModel.ListDataSource;
            _officeAdapter.NotifyDataSetChanged();
            return true;
        }

        public bool OnQueryTextSubmit(string query)
        {
            // The query is emptied without being submitted again, since the second argument is
            // false.
            _searchBar.SetQuery(string.Empty, false);
            Window.SetSoftInputMode(SoftInput.StateHidden);
            _searchBar.Visibility = ViewStates.Gone;
            _mainTitle.Visibility = ViewStates.Visible;
            _closeButton.Visibility = ViewStates.Visible;
            _searchButton.Visibility = ViewStates.Visible;
            SearchBarOutAnimation(false);

            return true;
        }

        public override void Finish()
        {
            base.Finish();
            // The exit transition is set after base.Finish so it applies to this closing activity.
            OverridePendingTransition(Resource.Animation.SlideInLeftAnimation, Resource.Animation.SlideOutRightAnimation);
        }

        /// <summary>
        /// Focuses the search bar, marks the search as open, then asks the input method manager to
        /// force the soft keyboard up.
        /// </summary>
        private void ShowKeyBoard()
        {
            _searchBar.RequestFocus();
            _searchBarIsOpen = true;
            ((InputMethodManager)Application.GetSystemService(InputMethodService))?.ShowSoftInput(_searchBar, ShowFlags.Forced);
            ((InputMethodManager)Application.GetSystemService(InputMethodService))?.ToggleSoftInput(ShowFlags.Forced,HideSoftInputFlags.ImplicitOnly);
        }

        public override void OnBackPressed()
        {
            // With the search open, back only clears and closes the search; the screen stays.
            if (_searchBarIsOpen)
            {
                Clear();
                SearchBarOutAnimation(false);
                return;
            }
            ViewModel.NavigateBack();
        }

        /// <summary>
        /// Resets the query and the header views without animating; callers run
        /// SearchBarOutAnimation afterwards.
        /// </summary>
        private void Clear()
        {
            _searchBar.SetQuery(string.Empty, false);
            _searchBarIsOpen = false;
            Window.SetSoftInputMode(SoftInput.StateHidden);
            _searchBar.Visibility = ViewStates.Gone;
            _mainTitle.Visibility = ViewStates.Visible;
            _closeButton.Visibility = ViewStates.Visible;
            _searchButton.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Slides the search bar out; with isPressItem false it also animates the close and search
        /// buttons back in.
        /// </summary>
        private void SearchBarOutAnimation(bool isPressItem)
        {
            var animationOut = AnimationUtils.LoadAnimation(this, Resource.Animation.SlideOutLeftAnimation);
            _searchBar.StartAnimation(animationOut);
            // Only the item-press path navigates back when the slide-out ends; it also skips
            // animating the close and search buttons back in.
            if (isPressItem)
            {
                animationOut.AnimationEnd += (array, sender) =>
                {
                    ViewModel.NavigateBack();
                };
                return;
            }
            _closeButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.SlideInRightAnimation));
            _searchButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.FadeInAnimationQuick));
        }

        /// <summary>
        /// Fades the search bar in while the close button fades out and the search button slides
        /// out.
        /// </summary>
        private void SearchBarInAnimation()
        {
            _searchBar.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.FadeInAnimationQuick));
            _closeButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.FadeOutAnimationQuick));
            _searchButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.SlideOutLeftAnimation));
        }
    }

}
