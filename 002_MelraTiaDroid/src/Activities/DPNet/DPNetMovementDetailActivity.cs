/*
 * Shows one movement's detail as five label and value pairs. DefineViewComponents looks up the
 * views, and SetupView sets the title and the back button. UpdateContent then copies the pairs
 * from the view model's InfoList, putting Item1 into each label and Item2 into each value. The
 * position in InfoList fixes which field each pair fills, so that order is the contract between
 * the two.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.DPNet;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetMovementDetailActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetMovementDetailActivity : DPNetBaseActivity<DPNetMovementDetailViewModel>
    {
        private Button _backButton;
        private TextView _movementDateLabel, _amountDateLabel, _descriptionLabel, _amountLabel, _balanceLabel;
        private TextView _movementDate, _amountDate, _description, _amount, _balance;
        private AppCompatTextView _title;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate so the later FindViewById calls find these
            // views.
            SetContentView(Resource.Layout.dp_net_principal_detail);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<Button>(Resource.Id.topbarCancel);            
            _title = FindViewById<AppCompatTextView>(Resource.Id.topbarTitle);
            _movementDateLabel = FindViewById<TextView>(Resource.Id.dp_net_movement_date_label);
            _movementDate = FindViewById<TextView>(Resource.Id.dp_net_movement_date);
            _amountDateLabel = FindViewById<TextView>(Resource.Id.dp_net_amount_date_label);
            _amountDate = FindViewById<TextView>(Resource.Id.dp_net_amount_date);
            _descriptionLabel = FindViewById<TextView>(Resource.Id.dp_net_description_label);
            _description = FindViewById<TextView>(Resource.Id.dp_net_description);
            _amountLabel = FindViewById<TextView>(Resource.Id.dp_net_amount_label);
            _amount = FindViewById<TextView>(Resource.Id.dp_net_amount);
            _balanceLabel = FindViewById<TextView>(Resource.Id.dp_net_balance_label);
            _balance = FindViewById<TextView>(Resource.Id.dp_net_balance);
            SetupView();
        }

        private void SetupView()
        {
            _title.Text = ViewModel.Title;

            _backButton.Click += (sender, e) => ViewModel.NavigateBack();
        }

        public override void UpdateContent()
        {
            // Positions 0 to 4 map to movement date, amount date, description, amount and balance.
            // InfoList needs at least five entries, since indexing past its end throws, and
            // entries beyond the fifth are ignored.
            _movementDateLabel.Text = ViewModel.InfoList[0].Item1;
            _amountDateLabel.Text = ViewModel.InfoList[1].Item1;
            _descriptionLabel.Text = ViewModel.InfoList[2].Item1;
            _amountLabel.Text = ViewModel.InfoList[3].Item1;
            _balanceLabel.Text = ViewModel.InfoList[4].Item1;

            // These use the same indices as the labels above, so for entry 3 the label goes to
            // _amountLabel and the value to _amount.
            _movementDate.Text = ViewModel.InfoList[0].Item2;
            _amountDate.Text = ViewModel.InfoList[1].Item2;
            _description.Text = ViewModel.InfoList[2].Item2;
            _amount.Text = ViewModel.InfoList[3].Item2;
            _balance.Text = ViewModel.InfoList[4].Item2;
        }
    }
}
