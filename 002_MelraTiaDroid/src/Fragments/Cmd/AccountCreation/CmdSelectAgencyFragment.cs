/*
 * Shows the list page of the agency selection pager. It is a RecyclerView of offices whose adapter
 * is built from the hosting CmdSelectAgencyActivity's view model, and the list's scroll events are
 * forwarded to that activity. UpdateData later replaces the adapter's items with the view model's
 * current ListDataSource and redraws the list.
 */
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Fragments.Cmd.AccountCreation.Base;
using MelraTia.Droid.OtherComponents.Cmd;
using Plugin.CurrentActivity;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    public class CmdSelectAgencyFragment : BaseCmdSelectAgencyFragment {

        /// <summary>
        /// UpdateData reads ListDataSource from this view model, so it must be set by the time the
        /// list is refreshed.
        /// </summary>
        private CmdACChooseBranchViewModel _viewModel;
        private CmdSelectAgencyActivity _act;
        private RecyclerView _recyclerAgencyListView;

        /// <summary>
        /// The hosting CmdSelectAgencyActivity and its view model are taken when the view is
        /// created.
        /// </summary>
        public CmdSelectAgencyFragment() {
            _act = CrossCurrentActivity.Current.Activity as CmdSelectAgencyActivity;
            _viewModel = _act?.ViewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Both fields are read again from the attached activity, replacing what the
            // constructor found. The host must be a CmdSelectAgencyActivity, because _act is
            // dereferenced right after.
            _act = Activity as CmdSelectAgencyActivity;
            _viewModel = _act.ViewModel;
            // Inflated with attachToRoot false, because the pager attaches the returned view
            // itself.
            ViewGroup view = inflater.Inflate(Resource.Layout.Fragment_CmdSelectAgencyList, container, false) as ViewGroup;

            view.FindViewById<AppCompatTextView>(Resource.Id.menus_label_subtitle_tv).Text = _act.ViewModel.CmdOfficeListSubtitle;

            _recyclerAgencyListView = view.FindViewById<RecyclerView>(Resource.Id.fragment_cmd_ac_select_office_list_rv);
            _recyclerAgencyListView.SetAdapter(new CmdOfficeAdapter(_act.ViewModel));
            _recyclerAgencyListView.SetLayoutManager(new LinearLayoutManager(Activity));
            // Every scroll change of the list is passed unchanged, with the same sender and args,
            // to the activity's RecyclerViewScrollChange.
            _recyclerAgencyListView.ScrollChange += (sender, args) => { _act.RecyclerViewScrollChange(sender, args); };

            return view;
        }

        public override void UpdateData() {
            // Before OnCreateView has run there is no list yet, so the call does nothing.
            if (_recyclerAgencyListView == null) {
                return;
            }
            var adapter = (_recyclerAgencyListView.GetAdapter() as CmdOfficeAdapter);
            if (adapter != null) {
                // Items is swapped for the view model's current list, and NotifyDataSetChanged
                // makes the RecyclerView rebind all rows.
                adapter.Items = _viewModel.ListDataSource;
                adapter.NotifyDataSetChanged();
            }
        }
    }
}
