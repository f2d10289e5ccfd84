/*
 * Detail screen for one DPNet account. It shows the account number, product description and
 * balance, lists rows through a DpNetDetailAdapter built from the view model, and offers a
 * liquidation button. SetupView fills the labels and wires back and liquidation to NavigateBack
 * and NavigateToLiquidation. It also creates the adapter once. UpdateContent then refreshes the
 * values, asks that same adapter to redraw and re-checks CanLiquidate.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.DPNet.Adapters;
using MelraTia.Core.ViewModels.DPNet;


namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetDetailActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetDetailActivity : DPNetBaseActivity<DPNetDetailViewModel>
    {
        //UI components
        private Button _backButton;

        private TextView _topAccountLabel;
        private TextView _topAccount;
        private TextView _topProductDescription;
        private TextView _topBalanceLabel;
        private TextView _topBalance;
        private TextView _topLiquidationLabel;




        private TextView _title;

        private LinearLayout _liquidationButton;

        private RecyclerView _dpNetList;

        //RecyclerView Adapters
        private DpNetDetailAdapter _dpNetAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.fragment_dp_net_detail);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<Button>(Resource.Id.toolbar_bt_back);
            _dpNetList = FindViewById<RecyclerView>(Resource.Id.fragment_dp_net_detail_list);
            _liquidationButton = FindViewById<LinearLayout>(Resource.Id.act_dp_net_detail_button);
            _title = FindViewById<TextView>(Resource.Id.toolbar_title_label);
            _topAccountLabel = FindViewById<TextView>(Resource.Id.fragment_dp_net_detail_top_account_title);
            _topAccount = FindViewById<TextView>(Resource.Id.fragment_dp_net_detail_top_account);
            _topProductDescription = FindViewById<TextView>(Resource.Id.fragment_dp_net_detail_top_product_description);
            _topBalanceLabel = FindViewById<TextView>(Resource.Id.fragment_dp_net_detail_top_balance_title);
            _topBalance = FindViewById<TextView>(Resource.Id.fragment_dp_net_detail_top_balance);
            _topLiquidationLabel = FindViewById<TextView>(Resource.Id.fragment_dp_net_detail_top_liquidation_title);
            SetupView();
        }


        private void SetupView()
        {
            _topAccountLabel.Text = ViewModel.DPNetAccountTitle;
            // The null-conditional reads leave these fields without text while DPNet is null,
            // instead of throwing.
            _topAccount.Text = ViewModel.DPNet?.NrConta;
            _topProductDescription.Text = ViewModel.DPNet?.DescricaoProduto;
            _topBalanceLabel.Text = ViewModel.DPNetBalanceTitle;
            _topBalance.Text = ViewModel.Saldo;
            _topLiquidationLabel.Text = ViewModel.DPNetLiquidationTitle;

            _backButton.Click += (sender, e) =>
            {

                ViewModel.NavigateBack();
            };
            _liquidationButton.Click += (sender, e) =>
            {
                ViewModel.NavigateToLiquidation();
            };

            // The adapter is created once and kept in a field. UpdateContent only calls
            // NotifyDataSetChanged on it, so SetupView has to have run before UpdateContent.
            _dpNetAdapter = new DpNetDetailAdapter(this, ViewModel);

            _dpNetList.SetAdapter(_dpNetAdapter);

            _dpNetList.SetLayoutManager(new LinearLayoutManager(this));

        }

        public override void UpdateContent()
        {

            // Only the values are refreshed here; the label texts are set once in SetupView.
            _title.Text = ViewModel.Title;
            _topAccount.Text = ViewModel.DPNet?.NrConta;
            _topProductDescription.Text = ViewModel.DPNet?.DescricaoProduto;

            _topBalance.Text = ViewModel.Saldo;
            // Redraws the rows through the adapter built in SetupView without replacing it.
            _dpNetAdapter.NotifyDataSetChanged();

            ValidateLiquidationButton();
        }

        /// <summary>
        /// Enables or disables the button on every update, restoring clicks and alpha when
        /// CanLiquidate becomes true.
        /// </summary>
        private void ValidateLiquidationButton()
        {
            // CanLiquidate is read once, so clickability and child opacity agree within one
            // update.
            var canLiquidate = ViewModel.CanLiquidate;

            // Attaching the Click handler made the layout clickable, so this assignment is what
            // blocks taps when CanLiquidate is false.
            _liquidationButton.Clickable = canLiquidate;

            // The children are dimmed one by one, not the layout itself: 1 when liquidation is
            // allowed and 0.4 otherwise. A layout with three children gets all three set.
            for (int i = 0; i < _liquidationButton.ChildCount; i++)
            {
                var childView = _liquidationButton.GetChildAt(i);

                if (childView != null)
                    childView.Alpha = canLiquidate ? 1f : 0.4f;
            }
        }
    }
}
