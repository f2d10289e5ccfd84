/*
 * Contacts list built on BaseListFragment. It inflates fragment_contact_list, and the list is
 * filled by the base class whenever the view model raises UpdateViewEvent. The BugFraudHelper runs
 * between resume and pause, and the menu_close item navigates back through the view model.
 */
using Android.App;
using Android.OS;
using Android.Views;
using MelraTia.App;
using MelraTia.Droid.Fragments.BaseFragments;
using MelraTia.Droid.Helpers;


namespace MelraTia.Droid.Fragments
{
    public class ContactsFragment : BaseListFragment<ContactsViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call runs the empty DefineViewComponents and BindClicks hooks, and its
            // returned view is discarded in favour of the inflated layout.
            base.OnCreateView(inflater, container, savedInstanceState);

            return inflater.Inflate(Resource.Layout.fragment_contact_list, container, false);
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

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menu_close)
            {
                ViewModel.NavigateBack();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
