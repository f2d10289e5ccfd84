/*
 * Shows a list of DP entries with a button to create a new one. After the layout is inflated,
 * DefineViewComponents looks up the views and SetupView fills the texts and wires back and create
 * to the view model. SetupView also binds a DpNetListAdapter, built from this activity and the
 * view model, to the list. UpdateContent later only tells that adapter to redraw, so the rows come
 * from whatever the adapter reads from the view model.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.DPNet.Adapters;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetListActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetListActivity : DPNetBaseActivity<DPNetListViewModel>
    {
        private Button _backButton;
        private TextView _info, _createDpNetText;
        private AppCompatTextView _title;
        private LinearLayout _createDPNetButton;
        private ListView _dpNetList;
        private DpNetListAdapter _dpNetAdapter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.dp_net_list);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<Button>(Resource.Id.topbarCancel);
            _dpNetList = FindViewById<ListView>(Resource.Id.dp_net_list);
            _createDPNetButton = FindViewById<LinearLayout>(Resource.Id.create_dp_net_btn);
            _title = FindViewById<AppCompatTextView>(Resource.Id.topbarTitle);
            _info = FindViewById<TextView>(Resource.Id.dp_net_list_top_info_text);
            _createDpNetText = FindViewById<TextView>(Resource.Id.create_dp_net_btn_text);
            SetupView();
        }

        private void SetupView()
        {
            _title.Text = ViewModel.Title;
            _info.Text = ViewModel.DPNetTopInfo;
            _createDpNetText.Text = ViewModel.CreateDPButtonText;

            _backButton.Click += (sender, e) => ViewModel.NavigateBack();
            _createDPNetButton.Click += (sender, e) => ViewModel.GoToDpNetContract();

            // The adapter is created once, here. UpdateContent depends on it, so UpdateContent
            // must run after DefineViewComponents.
            _dpNetAdapter = new DpNetListAdapter(this, ViewModel);
            _dpNetList.Adapter = _dpNetAdapter;
        }

        public override void UpdateContent()
        {
            // Makes the list re-query the existing adapter instead of building a new one.
            _dpNetAdapter.NotifyDataSetChanged();
        }
    }
}
