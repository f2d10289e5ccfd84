/*
 * Lets the user pick a goal for a transfer. The adapter is built from the view model and attached
 * to a vertical RecyclerView once, in DefineViewComponents. Each UpdateContent refreshes the
 * header texts and tells the adapter to rebind its rows. Back returns through the view model.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpTransfer;
using MelraTia.Droid.Activities.Base;
using Android.Support.V7.Widget;
using MelraTia.Droid.OtherComponents.MyProject.Adapters;
using Android.Widget;
using System;
using AlriTo.Core.ViewModel;

namespace MelraTia.Droid.Activities.MyProject.MpTransfer
{
    [Activity(Label = "MpTransferObjectiveSelectionActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpTransferObjectiveSelectionActivity : MyProjectBaseActivity<MpTransferObjectiveSelectionViewModel>
    {
        private ImageButton _backButton;
        private TextView _title;
        private TextView _transferLabel;
        private TextView _chooseLabel;
        private RecyclerView _goalsRecyclerView;

        private int? _selectedObjectivePosition;
        private MpTransferObjectivesAdapter _adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.TransferObjectiveSelection);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.mpTransfer_objectiveSelection_back);
            _title = FindViewById<TextView>(Resource.Id.mpTransfer_objectiveSelection_goalName);
            _transferLabel = FindViewById<TextView>(Resource.Id.mpTransfer_objectiveSelection_transfer_label);
            _chooseLabel = FindViewById<TextView>(Resource.Id.mpTransfer_objectiveSelection_chooseLabel);
            _goalsRecyclerView = FindViewById<RecyclerView>(Resource.Id.mpTransfer_recyclerview);

            _backButton.Click += BackButtonOnClick;

            // The adapter is given the view model itself, so row data comes from it. It must exist
            // before UpdateContent calls NotifyDataSetChanged.
            _adapter = new MpTransferObjectivesAdapter(ViewModel);
            _goalsRecyclerView.SetAdapter(_adapter);
            // A LinearLayoutManager built with only a context lays the items out in a vertical
            // list.
            _goalsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
        }

        public override void UpdateContent()
        {
            _title.Text = ViewModel.GoalName;
            _transferLabel.Text = ViewModel.SubtitleText;
            _chooseLabel.Text = ViewModel.DescriptionText;
            // Rebinds every row, because no finer change information is passed to the adapter.
            _adapter.NotifyDataSetChanged();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Back leaves through the view model's NavigateBack rather than closing the activity
        /// directly.
        /// </summary>
        private void BackButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateBack();
        }
    }
}
