/*
 * Hosts the main menu: a navigation drawer listing the view model's menu items and a content frame
 * showing one fragment at a time, starting with the dashboard. Fragment swaps go through
 * ReplaceFragment, which records CurrentFragment. The back button uses it to return to the
 * dashboard or, from the dashboard, to log out. The application keeps a reference to this
 * activity.
 */
using Android.App;
using Android.Content.Res;
using Android.Views;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Activity = Android.App.Activity;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;
using MelraTia.App;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.OtherComponents.Adapter;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using AlertDialog = Android.App.AlertDialog;
using IDialogInterfaceOnClickListener = Android.Content.IDialogInterfaceOnClickListener;
using Context = Android.Content.Context;
using MelraTia.OtherComponents;
using Android.Views.InputMethods;

namespace MelraTia.Droid.Activities
{

	[Activity]
	public class NavigationDrawerActivity : BaseViewModelActivity<MenuViewModel>
	{
		private DrawerLayout _drawer;
		private CaActionBarDrawerToggle _drawerToggle;
		private RecyclerView _drawerList;
		public Fragment CurrentFragment { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			HideSoftKeyboard();

			Window.RequestFeature(WindowFeatures.ActionBar);


			base.OnCreate(savedInstanceState);

			// Menu entries depend on fingerprint support, and they are generated before the
			// adapter reads ViewModel.Items.
			ViewModel.GenerateMenuEntries(EvreTor.Instance.DeviceService
				.CanReadFingerprint());

			SetContentView(Resource.Layout.activity_main_menu);


			((TalbeRaApplication)Application).NavigationDrawerActivity = this;

			// GenerateAdapter looks up _drawerList itself, so it must run after SetContentView and
			// before the list is used.
			GenerateAdapter();
			_drawer = FindViewById<DrawerLayout>(Resource.Id.navigation_drawer_left);
			_drawerList.SetLayoutManager(new LinearLayoutManager(this));

			ActionBar.SetDisplayUseLogoEnabled(false);
			ActionBar.SetDisplayHomeAsUpEnabled(true);
			ActionBar.SetHomeButtonEnabled(true);

			_drawerToggle = new CaActionBarDrawerToggle(
				this,
				_drawer,
				Resource.Drawable.ic_top_bar_menu,
				Resource.String.drawer_open,
				Resource.String.drawer_close
			);

			// Closing the drawer rebuilds the options menu.
			_drawerToggle.DrawerClosed += (s, a) => InvalidateOptionsMenu();
			_drawer.AddDrawerListener(_drawerToggle);

			// The dashboard is the first content fragment shown.
			ReplaceFragment(new NewDashboardFragment());

			ViewModel.BackNavigationEnable = true;
			ViewModel.ShouldNotBeAddedToNavigationStack = true;

		}


		public void HideSoftKeyboard()
		{
			if (CurrentFocus != null)
			{
				var inputMethodManager = (InputMethodManager)GetSystemService(InputMethodService);
				inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
			}
		}

		protected override void OnPostCreate(Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
			// Syncs the toggle's icon with the drawer's open or closed state once the activity has
			// been restored.
			_drawerToggle.SyncState();
		}

		public override void OnConfigurationChanged(Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			_drawerToggle.OnConfigurationChanged(newConfig);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{

			// The toggle gets the first chance, so the home button opens or closes the drawer
			// before any menu item is checked.
			if (_drawerToggle.OnOptionsItemSelected(item)) return true;

			int id = item.ItemId;

			if (id == Resource.Id.menu_home)
			{
				ViewModel.GoHome();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		public override void DefineViewComponents()
		{
		}

		public override void UpdateContent()
		{
		}

		public override void BindClicks()
		{
		}

		public override void OnBackPressed()
		{
			EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);

			// On the dashboard, back means logout; from any other fragment it returns to the
			// dashboard instead of leaving the activity.
			if (CurrentFragment is NewDashboardFragment)
			{
				ViewModel.Logout();
			}
			else
			{
				ReplaceFragment(new NewDashboardFragment());
			}
		}

		public override void Finish()
		{
			base.Finish();
			OverridePendingTransition(Resource.Animation.slide_in_left_finish,
										Resource.Animation.slide_out_right_finish);
		}

		public void ReplaceFragment(Fragment fragment)
		{
			// CurrentFragment is set before the transaction so OnBackPressed sees the new
			// fragment; the replacement is not added to the back stack.
			CurrentFragment = fragment;

			FragmentTransaction ft = SupportFragmentManager.BeginTransaction();
			ft.Replace(Resource.Id.content_frame, fragment);
			ft.Commit();
		}

		public void SelectItem(int position)
		{
			// Navigation runs first, then the drawer closes.
			ViewModel.NavigateToItem(position);
			_drawer.CloseDrawer(_drawerList);
		}

		public void RefreshMenuItems()
		{
			// Builds the list and its adapter if that has not happened yet, then tells the adapter
			// its items changed.
			if (_drawerList == null)
				GenerateAdapter();

			((NavigationDrawerAdapter)_drawerList.GetAdapter()).NotifyDataSetChanged();
		}

		private void GenerateAdapter()
		{
			_drawerList = FindViewById<RecyclerView>(Resource.Id.left_recycler);

			// The adapter is built on the view model's item list.
			_drawerList.SetAdapter(new NavigationDrawerAdapter(ViewModel.Items));
			_drawerList.SetLayoutManager(new LinearLayoutManager(this));

		}
	}
}
