/*
 * Shows the enquiries menu. It inflates fragment_enquiries and fills a RecyclerView with an
 * EnquiriesMenuAdaper over the view model's MenuSections and a vertical LinearLayoutManager. The
 * base OnCreateView is not called, so DefineViewComponents runs only from here and BindClicks is
 * not invoked.
 */
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using MelraTia.Droid.OtherComponents.Adapter;

namespace MelraTia.Droid.Fragments
{
    public class EnquiriesFragment : BaseFragment<App.EnquiriesMenuViewModel>
    {
        View _rootView;
        RecyclerView _recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            _rootView = inflater.Inflate(Resource.Layout.fragment_enquiries, container, false);
            DefineViewComponents();
            return _rootView;
        }

        public override void UpdateContent()
        {
        }

        public override void BindClicks()
        {
        }

        public override void DefineViewComponents()
        {
            _recyclerView = _rootView.FindViewById<RecyclerView>(Resource.Id.enquiresrView);
            // The adapter reads MenuSections once, when the view is created.
            _recyclerView.SetAdapter(new EnquiriesMenuAdaper(ViewModel.MenuSections, Activity, 0));
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
        }
    }
}
