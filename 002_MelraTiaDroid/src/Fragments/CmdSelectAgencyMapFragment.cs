/*
 * Map page of the agency selection pager, which passes the ready GoogleMap on to
 * CmdSelectAgencyActivity.OnMapReady. UpdateData removes the current map fragment, creates a new
 * one through GoogleMapHelper and requests its map asynchronously, and that request ends in
 * OnMapReady.
 */
using Android.Gms.Maps;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Fragments.Cmd.AccountCreation.Base;
using Plugin.CurrentActivity;

namespace MelraTia.Droid.Fragments {
    public class CmdSelectAgencyMapFragment : BaseCmdSelectAgencyFragment, IOnMapReadyCallback {

        private MapFragment _map;
        private CmdSelectAgencyActivity _act;

        public CmdSelectAgencyMapFragment() {
            _act = CrossCurrentActivity.Current.Activity as CmdSelectAgencyActivity;
            _viewModel = (_act.ViewModel);
        }
        public void OnMapReady(GoogleMap googleMap) {
            _act.OnMapReady(googleMap);
        }

        public override void UpdateData() {
            FragmentManager.BeginTransaction().Remove(_map).Commit();

            _map = GoogleMapHelper.InitializeMapSelectAgencyMap(FragmentManager);

            _map.GetMapAsync(this);
        }
    }
}
