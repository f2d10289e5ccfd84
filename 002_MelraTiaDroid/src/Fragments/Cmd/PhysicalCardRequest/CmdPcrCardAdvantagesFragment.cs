/*
 * Builds one of three card-advantages pages chosen by position: advantages, security or services.
 * Each page is a RecyclerView list whose adapter reads from the CmdPCRKnowMoreActivity's view
 * model. The position is kept in Arguments, so a fragment rebuilt through the empty constructor
 * still shows the right page, and the activity is then taken from Activity when the view is
 * created.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Plugin.CurrentActivity;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest;
using MelraTia.Droid.OtherComponents.Cmd;

namespace MelraTia.Droid.Fragments.Cmd.PhysicalCardRequest {
    public class CmdPcrCardAdvantagesFragment : Fragment {
        private CmdPCRKnowMoreActivity _act;
        /// <summary>
        /// Page index: 0, 1 and 2 pick a list page, and any other value leaves the plain
        /// Fragment_CmdCardAdvantages layout.
        /// </summary>
        private int _position;

        private RecyclerView _recyclerListView;

        /// <summary>
        /// The owning activity is read from the current activity here; if it is not a
        /// CmdPCRKnowMoreActivity, it is taken from the attached activity when the view is created.
        /// </summary>
        public CmdPcrCardAdvantagesFragment() {
        }

        public CmdPcrCardAdvantagesFragment(int position) {
            _position = position;
            _act = CrossCurrentActivity.Current.Activity as CmdPCRKnowMoreActivity;
            Bundle args = new Bundle();
            args.PutInt("position", position);
            Arguments = args;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            base.OnCreateView(inflater, container, savedInstanceState);
            if (Arguments != null) {
                // The stored argument takes precedence, and the field is only the default when the
                // key is missing.
                _position = Arguments.GetInt("position", _position);
            }
            // The activity found by the constructor is kept when there is one. Otherwise the
            // attached activity must be a CmdPCRKnowMoreActivity, because every adapter below
            // reads its ViewModel.
            if (_act == null) {
                _act = Activity as CmdPCRKnowMoreActivity;
            }
            // Returned only for positions outside 0 to 2; each known page inflates its own layout
            // instead.
            ViewGroup view = inflater.Inflate(Resource.Layout.Fragment_CmdCardAdvantages, container, false) as ViewGroup;
            switch (_position) {
                case 0:
                    view = inflater.Inflate(Resource.Layout.Fragment_CmdCardAdvantagesAdvantages, container, false) as ViewGroup;
                    _recyclerListView = view.FindViewById<RecyclerView>(Resource.Id.fragment_cmd_card_advantages_advantages_rv);
                    _recyclerListView.SetAdapter(new CmdPCRKnowMoreAdvantagesAdapter(_act.ViewModel));
                    // Each list uses a LinearLayoutManager built on the activity, which lays the
                    // rows out vertically by default.
                    _recyclerListView.SetLayoutManager(new LinearLayoutManager(_act));
                    break;
                case 1:
                    view = inflater.Inflate(Resource.Layout.Fragment_CmdCardAdvantagesSecurity, container, false) as ViewGroup;
                    _recyclerListView = view.FindViewById<RecyclerView>(Resource.Id.fragment_cmd_card_advantages_security_rv);
                    _recyclerListView.SetAdapter(new CmdPCRKnowMoreSecurityAdapter(_act.ViewModel));
                    _recyclerListView.SetLayoutManager(new LinearLayoutManager(_act));
                    break;
                case 2:
                    view = inflater.Inflate(Resource.Layout.Fragment_CmdCardAdvantagesServices, container, false) as ViewGroup;
                    _recyclerListView = view.FindViewById<RecyclerView>(Resource.Id.fragment_cmd_card_advantages_services_rv);
                    _recyclerListView.SetAdapter(new CmdPCRKnowMoreServicesAdapter(_act.ViewModel));
                    _recyclerListView.SetLayoutManager(new LinearLayoutManager(_act));
                    break;
            }
            return view;
        }
    }
}
