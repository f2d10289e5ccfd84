/*
 * Shows a list picker for any view model derived from CmdACBaseUserInfoPickerViewModel: a title
 * and description above a RecyclerView whose adapter UpdateContent rebuilds from the view model.
 * When the view model has search, a search button swaps the title row for a SearchView, and its
 * text filters the list through SearchFor. Picking a row passes its position to OnCellPicked and
 * navigates back once the search bar's exit animation ends. _searchBarIsOpen decides whether back
 * closes the search or leaves the screen.
 */
using Android.Content;
using SupportFragment = Android.Support.V4.App.Fragment;
using Android.OS;
using Android.App;
using Android.Text;
using Android.Widget;
using Android.Support.V7.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using MelraTia.Droid.OtherComponents.Cmd;
using Android.Views.Animations;
using Android.Views;
using Android.Text.Style;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using Android.Support.Constraints;
using Android.Views.InputMethods;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdBaseUserInfoPickActivity",
        Theme = "@style/CmdThemeNoActionBar")]
    public class CmdBaseUserInfoPickActivity<T> : CmdBaseActivity<T> where T : CmdACBaseUserInfoPickerViewModel, new()
    {
        private ConstraintLayout _bottomConstraintLayout;

        private AppCompatTextView _mainTitle;

        private TextView _description;

        private Button _searchButton;

        private Button _closeButton;

        private RecyclerView _recycler;

        private CmdBaseInfoPickerAdapter _adapter;

        private SearchView _searchBar;

        private ConstraintLayout _header;

        /// <summary>
        /// Negative direction for CanScrollVertically, which asks whether the list can still scroll
        /// toward its top.
        /// </summary>
        private const int SCROLL_DIRECTION_UP = -1;

        /// <summary>
        /// Set by ShowKeyBoard and cleared by Clear. OnBackPressed and SearchBarOutAnimation both
        /// branch on it.
        /// </summary>
        private bool _searchBarIsOpen;

        #region Navigation

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.CmdBaseUserInfoPickerLayout);

            base.OnCreate(savedInstanceState);

            Window.SetSoftInputMode(SoftInput.AdjustPan);
            OverridePendingTransition(2130772005, 2130771999);
        }

        public override void Finish()
        {
            base.Finish();

            OverridePendingTransition(2130771999, 2130772002);
        }

        private void RecyclerViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // The header is raised only while the list is scrolled away from its top, so it stands
            // above the rows that pass under it.
            _header.Elevation = _recycler.CanScrollVertically(SCROLL_DIRECTION_UP) ? 10f : 0f;
        }

        #endregion

        #region Helpers

        public override void DefineViewComponents()
        {
            _mainTitle = FindViewById<AppCompatTextView>(Resource.Id.cmd_base_user_info_picker_top_title);
            _searchButton = FindViewById<Button>(Resource.Id.cmd_Search_Button);
            _closeButton = FindViewById<Button>(Resource.Id.cmd_base_user_info_picker_top_close);
            _searchBar = FindViewById<SearchView>(Resource.Id.cmd_base_user_info_picker_top_search_view);
            _description = FindViewById<TextView>(Resource.Id.cmd_Base_User_Info_Picker_Top_Text1);
            _header = FindViewById<ConstraintLayout>(Resource.Id.cmd_account_creation_top_container);
            _bottomConstraintLayout = FindViewById<ConstraintLayout>(Resource.Id.cmd_base_user_info_picker_bottom_container);
            _recycler = FindViewById<RecyclerView>(Resource.Id.cmd_base_user_info_picker_bottom_recyclerview);

            // The layout animation plays on the container's children when they are laid out.
            var animation = AnimationUtils.LoadLayoutAnimation(this, Resource.Animation.CmdAccountCreationLayoutAnimation);
            _bottomConstraintLayout.LayoutAnimation = animation;

            SetupView();
        }

        /// <summary>
        /// Handles a row tap from the adapter. It restores the title row, reports the position to
        /// the view model, and then starts the search bar exit, which navigates back when it ends.
        /// </summary>
        public void ItemPressed(int position)
        {
            _adapter = new CmdBaseInfoPickerAdapter(ViewModel);
            _adapter.NotifyItemChanged(position + 1);

            _searchBar.Visibility = ViewStates.Gone;
            _mainTitle.Visibility = ViewStates.Visible;
            _closeButton.Visibility = ViewStates.Visible;

            if (ViewModel.HasSearch)
            {
                _searchButton.Visibility = ViewStates.Visible;
            }

            ViewModel.OnCellPicked(position);

            SearchBarOutAnimation(true);
        }

        public override void OnBackPressed()
        {
            // With the search bar open, back only empties the query and closes the search. A
            // second back leaves the screen.
            if (_searchBarIsOpen)
            {
                Clear();

                SearchBarOutAnimation(false);

                return;
            }
            ViewModel.NavigateBack();
        }

        #endregion

        #region Private Methods

        private void SetupView()
        {
            _mainTitle.JustifyText();
            _description.JustifyText();
            _mainTitle.Text = ViewModel.Title;
            _description.Text = ViewModel.InfoText;

            _searchBar.Visibility = ViewStates.Gone;
            _searchButton.Visibility = ViewModel.HasSearch ? ViewStates.Visible : ViewStates.Gone;

            _searchBar.QueryTextChange += (sender, args) =>
            {
                // OnQueryTextChange passes the lowercased text to SearchFor. UpdateContent then
                // attaches a fresh adapter, which is what redraws the filtered list.
                OnQueryTextChange(args.NewText);
                UpdateContent();
            };
            _searchBar.QueryTextSubmit += (sender, args) =>
            {
                // Submitting only hides the keyboard, because filtering has already run on each
                // change.
                HideKeyboardForView(this);
            };

            if (ViewModel.HasSearch)
            {
                _mainTitle.Visibility = ViewStates.Visible;
                _closeButton.Visibility = ViewStates.Visible;
            }

            _searchButton.Click += (sender, args) =>
            {
                _searchBar.Visibility = ViewStates.Visible;
                _mainTitle.Visibility = ViewStates.Gone;
                _closeButton.Visibility = ViewStates.Gone;
                _searchButton.Visibility = ViewStates.Gone;

                ShowKeyBoard();
                SearchBarInAnimation();
            };

            // Looks up the platform SearchView's own clear button by resource name, so that
            // tapping it closes the whole search and does not just clear the text.
            var closeButtonId = _searchBar.Context.Resources.GetIdentifier("android:id/search_close_btn", null, null);
            _searchBar.FindViewById<ImageView>(closeButtonId).Click += (sender, args) =>
            {
                Clear();

                SearchBarOutAnimation(false);
            };

            _closeButton.Click += (sender, args) => { ViewModel.NavigateBack(); };

            _recycler.ScrollChange += (sender, args) => { RecyclerViewScrollChange(sender, args); };
        }

        public override void UpdateContent()
        {
            // The recycler, a new adapter and a new layout manager are set on every call, so each
            // search keystroke rebuilds the list from the view model.
            _recycler = FindViewById<RecyclerView>(Resource.Id.cmd_base_user_info_picker_bottom_recyclerview);
            var adapter = new CmdBaseInfoPickerAdapter(ViewModel)
            {
                AnimateOnItemPressed =
                    (sender, AdapterPosition) => { ItemPressed(AdapterPosition); }
            };
            _recycler.SetAdapter(adapter);
            _recycler.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(this));
        }

        public bool OnQueryTextChange(string newText)
        {
            newText = newText.ToLower();
            ViewModel.SearchFor(newText);

            _adapter = new CmdBaseInfoPickerAdapter(ViewModel);
            _adapter.NotifyDataSetChanged();

            return true;
        }

        private void ShowKeyBoard()
        {
            _searchBar.RequestFocus();
            // Marked open when the search button is tapped. Clear resets it.
            _searchBarIsOpen = true;

            if (Application.GetSystemService(Context.InputMethodService) is InputMethodManager imm)
            {
                imm.ShowSoftInput(_searchBar, ShowFlags.Forced);
                imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.NotAlways);
            }
        }

        private void Clear()
        {
            // Passing false sets the empty query without submitting it.
            _searchBar.SetQuery(string.Empty, false);

            _searchBar.Visibility = ViewStates.Gone;
            _mainTitle.Visibility = ViewStates.Visible;
            _closeButton.Visibility = ViewStates.Visible;
            _searchButton.Visibility = ViewStates.Visible;
            _searchBarIsOpen = false;

            Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        #endregion

        #region AnimationBarSearch

        private void SearchBarOutAnimation(bool isPressItem)
        {
            var slide_in_right_animation = AnimationUtils.LoadAnimation(
                this,
                Resource.Animation.auth_leave_backwards);

            _searchBar.StartAnimation(slide_in_right_animation);

            // A pick made while the search is closed only slides the search bar out, then
            // navigates back when that finishes. Every other case also slides the close and search
            // buttons back in.
            if (isPressItem & !_searchBarIsOpen)
            {
                slide_in_right_animation.AnimationEnd += (args, sender) => { ViewModel.NavigateBack(); };

                return;
            }

            _closeButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.auth_enter_backwards));
            _searchButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.auth_enter));

            // Navigation waits for the animation to end. Closing the search by back or by its
            // clear button passes false, so the screen stays open.
            slide_in_right_animation.AnimationEnd += (args, sender) => { if (isPressItem) ViewModel.NavigateBack(); };
        }

        /// <summary>
        /// Mirrors the exit: the search bar slides in while the close and search buttons slide out.
        /// </summary>
        private void SearchBarInAnimation()
        {
            _searchBar.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.auth_enter));
            _closeButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.auth_leave));
            _searchButton.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.auth_leave_backwards));
        }

        #endregion
    }
}
