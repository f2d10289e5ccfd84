/*
 * Shows the user's cards in tabs. It inflates fragment_cards under a themed context and pairs a
 * ViewPager with a TabLayout through a CardsViewPagerAdapter fed with the tab names and the
 * physical and virtual card lists. SetAdapter creates the adapter on the first successful call and
 * afterwards only swaps the lists and notifies. It runs from OnAttach, UpdateContent and each
 * UpdateViewEvent. While attached, the action bar loses its elevation on API 21+, and the
 * BugFraudHelper runs between resume and pause.
 */
using System.Threading;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using MelraTia.App;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.OtherComponents;

namespace MelraTia.Droid.Fragments
{
    public class CardsFragment : BaseFragment<CardsViewModel>
    {
        View _rootView;
        TabLayout _tabLayout;
        ViewPager _viewPager;

        /// <summary>
        /// Saved in OnAttach so OnDetach can restore the action bar shadow that was there before.
        /// </summary>
        float _originalElevation;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflater is cloned with the JamaicaTicketTab_Default style, so the tab layout
            // and pager pick up that theme instead of the activity's.
            var themeWrapper = new ContextThemeWrapper(Activity, Resource.Style.JamaicaTicketTab_Default);
            var temaContext = inflater.CloneInContext(themeWrapper);

            _rootView = temaContext.Inflate(Resource.Layout.fragment_cards, container, false);

            // The base OnCreateView is not called here, so BindClicks is not invoked for this
            // fragment.
            DefineViewComponents();
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            BugFraudHelper.StartBugFraud(Activity);
        }

        public override void OnPause()
        {
            base.OnPause();
            BugFraudHelper.BugFraudSdk.Stop();
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);

            // ActionBar elevation is available only from API 21, so older devices keep their
            // shadow and nothing is saved.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                _originalElevation = Activity.ActionBar.Elevation;
                Activity.ActionBar.Elevation = 0;
            }

            ViewModel.UpdateViewEvent += UpdateViewEvent_Method;

            // On the first attach the views do not exist yet, so this returns early. The pager is
            // then filled by UpdateContent from the base OnStart.
            SetAdapter();

            (Activity as NavigationDrawerActivity).RefreshMenuItems();
        }

        public override void OnDetach()
        {
            base.OnDetach();
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Activity.ActionBar.Elevation = _originalElevation;
            }

            ViewModel.UpdateViewEvent -= UpdateViewEvent_Method;
        }

        public override void DefineViewComponents()
        {
            _tabLayout = _rootView.FindViewById<TabLayout>(Resource.Id.materialTabs);
            _viewPager = _rootView.FindViewById<ViewPager>(Resource.Id.viewPager);
        }

        private void SetAdapter()
        {
            // This guards calls made before OnCreateView has found the views.
            if (_viewPager == null || _tabLayout == null)
                return;

            Activity.RunOnUiThread(() =>
            {
                // A null adapter means first use, so it is created and the tabs are linked to it
                // once. Later calls update the lists in place and notify, which keeps the existing
                // tab setup.
                if (_viewPager.Adapter == null)
                {
                    _viewPager.Adapter = new CardsViewPagerAdapter(ViewModel.CardTabNames, ViewModel.PhysicalCardList, ViewModel.VirtualCardList, ChildFragmentManager);

                    _tabLayout.SetupWithViewPager(_viewPager);
                }
                else
                {
                    var adapter = _viewPager.Adapter as CardsViewPagerAdapter;
                    adapter.PhysicalCardsList = ViewModel.PhysicalCardList;
                    adapter.VirtualCardsList = ViewModel.VirtualCardList;
                    _viewPager.Adapter.NotifyDataSetChanged();
                }
            });
        }

        private void UpdateViewEvent_Method()
        {
            // The event may arrive on any thread. SetAdapter does the UI work through
            // RunOnUiThread.
            System.Threading.ThreadPool.QueueUserWorkItem(o => { SetAdapter(); });
        }

        public override void BindClicks()
        {
        }

        /// <summary>
        /// Called from the base OnStart, which covers the first attach, when SetAdapter returned
        /// before the views existed.
        /// </summary>
        public override void UpdateContent()
        {
            SetAdapter();
        }
    }
}
