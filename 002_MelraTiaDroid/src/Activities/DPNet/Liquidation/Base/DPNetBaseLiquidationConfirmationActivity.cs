/*
 * Shows a confirmation screen for a liquidation, generic over a view model derived from
 * DPNetBaseLiquidationConfirmationViewModel. The layout is set before base.OnCreate.
 * DefineViewComponents then finds every view and calls SetupView, which hooks the buttons and
 * writes the fixed texts: title, account, product description and the formatted liquidation
 * amount. UpdateContent rewrites the amount and fills four label and value rows from
 * ViewModel.InfoList, so the order of that list decides which row shows what. Continue calls
 * NavigateNext, back calls NavigateBack, and the info button calls ShowHelp.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Base;
using DorroVan;

namespace MelraTia.Droid.Activities.DPNet.Liquidation.Base
{
    [Activity(Label = "DPNetBaseLiquidationConfirmationActivity", Theme = "@style/DpNetThemeNoActionBar")]

    public class DPNetBaseLiquidationConfirmationActivity<T> : MelraTia.Droid.Activities.Base.DPNetBaseActivity<T> where T : DPNetBaseLiquidationConfirmationViewModel, new()
    {
        /// <summary>
        /// The title is an AppCompatTextView, while the other texts are plain TextViews.
        /// </summary>
        private AppCompatTextView _title;
        private Button _continueButton, _backButton, _infoButton;
        /// <summary>
        /// Each Label field and the value field after it form one row of the layout, such as
        /// _dueDateLabel and _dueDate.
        /// </summary>
        private TextView _topAccountLabel, _topAccount, _topProductDescription, _topAmountLabel, _topAmount,
        _accountLabel, _account, _constitutionDateLabel, _constitutionDate,
        _dueDateLabel, _dueDate, _deadlineLabel, _deadline;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so FindViewById in DefineViewComponents can
            // find these views.
            SetContentView(Resource.Layout.activity_dpnet_liquidation_confirmation);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _continueButton = FindViewById<Button>(Resource.Id.DpNetLiquidationConfirmationConfirmButton);
            _backButton = FindViewById<Button>(Resource.Id.DpNetLiquidationConfirmationBackButton);
            _infoButton = FindViewById<Button>(Resource.Id.DpNetInfoButton);
            _title = FindViewById<AppCompatTextView>(Resource.Id.DpNetLiquidationConfirmationTitle);
            _topAccountLabel = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationTopAccountLabel);
            _topAccount = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationTopAccount);
            _topProductDescription = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationTopProductDescription);
            _topAmountLabel = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationTopAmountLabel);
            _topAmount = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationTopAmount);
            _accountLabel = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationAccountLabel);
            _account = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationAccount);
            _constitutionDateLabel = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationConstitutionDateLabel);
            _constitutionDate = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationConstitutionDate);
            _dueDateLabel = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationDueDateLabel);
            _dueDate = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationDueDate);
            _deadlineLabel = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationDeadlineLabel);
            _deadline = FindViewById<TextView>(Resource.Id.DpNetLiquidationConfirmationDeadline);

            SetupView();
        }

        /// <summary>
        /// Reads InfoList at the fixed indexes 0 to 3, so the list must hold at least four entries
        /// or the indexer throws. Item1 is the label and Item2 the value; for example, entry 2
        /// fills the due date row. Entries past index 3 are not shown.
        /// </summary>
        public override void UpdateContent()
        {
            // Formats LiquidationAmount again, so a change made to it after SetupView ran shows up
            // here.
            _topAmount.Text = VMFormatter.ToAmountFormat(ViewModel.LiquidationAmount);
            _accountLabel.Text = ViewModel.InfoList[0].Item1;
            _account.Text = ViewModel.InfoList[0].Item2;
            _constitutionDateLabel.Text = ViewModel.InfoList[1].Item1;
            _constitutionDate.Text = ViewModel.InfoList[1].Item2;
            _dueDateLabel.Text = ViewModel.InfoList[2].Item1;
            _dueDate.Text = ViewModel.InfoList[2].Item2;
            _deadlineLabel.Text = ViewModel.InfoList[3].Item1;
            _deadline.Text = ViewModel.InfoList[3].Item2;
        }

        /// <summary>
        /// Hooks the handlers, then writes the texts that stay fixed, using the view model as it
        /// stands when this runs.
        /// </summary>
        void SetupView()
        {
            _backButton.Click += OnBackClick;
            // Continue uses a lambda that calls NavigateNext directly, the same call OnNextClick
            // makes.
            _continueButton.Click += (sender, args) => ViewModel.NavigateNext();
            _infoButton.Click += OnInfoClick;
            _continueButton.Text = ViewModel.DPNetButtonText;
            _title.Text = ViewModel.Title;
            _topAccountLabel.Text = ViewModel.DPNetTopAccountLabel;
            // The account number and product description come from the DPNet object on the view
            // model, so that object must be set before this runs.
            _topAccount.Text = ViewModel.DPNet.NrConta;
            _topProductDescription.Text = ViewModel.DPNet.DescricaoProduto;
            _topAmountLabel.Text = ViewModel.DPNetTopAmountLabel;
            _topAmount.Text = VMFormatter.ToAmountFormat(ViewModel.LiquidationAmount);
        }

        void OnBackClick(object sender, EventArgs args) => ViewModel.NavigateBack();
        void OnNextClick(object sender, EventArgs args) => ViewModel.NavigateNext();
        void OnInfoClick(object sender, EventArgs args) => ViewModel.ShowHelp();
    }
}
