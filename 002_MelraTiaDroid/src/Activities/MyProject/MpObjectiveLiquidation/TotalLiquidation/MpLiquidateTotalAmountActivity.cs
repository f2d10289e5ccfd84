/*
 * Shows the amount of a total liquidation before its summary. DefineViewComponents finds the views
 * and attaches the back and continue handlers. UpdateContent copies the goal name, subtitle,
 * account label and number, amount, information text and button text from the view model. Continue
 * moves on to the total summary through GoToMpObjectiveLiquidateTotalSummary, and back calls
 * NavigateBack.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Droid.Activities.Base;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpObjectiveLiquidation.MpLiquidateTotal;
using DorroVan;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.TotalLiquidation
{
    [Activity(Label = "MpLiquidateTotalAmountActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpLiquidateTotalAmountActivity : MyProjectBaseActivity<MpObjectiveLiquidateTotalViewModel>
    {
        private ImageButton _backButton;
        private TextView _goalName;
        private TextView _title;
        private TextView _accountLabel;
        private TextView _accountNumber;
        private TextView _liquidateAmount;
        private TextView _liquidateDescription;
        private Button _continueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so the views exist from the moment the base
            // starts its own work.
            SetContentView(MelraTia.Droid.Resource.Layout.mp_liquidate_total_amount_activity);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.back_button_mp);
            _goalName = FindViewById<TextView>(Resource.Id.goal_name_text);
            _title = FindViewById<TextView>(Resource.Id.subtitle_text);
            _accountLabel = FindViewById<TextView>(Resource.Id.account_label_text);
            _accountNumber = FindViewById<TextView>(Resource.Id.account_number_text);
            _liquidateAmount = FindViewById<TextView>(Resource.Id.liquidate_amount_text);
            _liquidateDescription = FindViewById<TextView>(Resource.Id.liquidate_information_text);
            _continueButton = FindViewById<Button>(Resource.Id.continue_button);

            // Handlers are attached only when the views are defined; UpdateContent rewrites texts
            // only, so refreshing adds no handlers.
            _backButton.Click += BackButtonOnClick;
            _continueButton.Click += ContinueButtonOnClick;
        }

        public override void UpdateContent()
        {
            _goalName.Text = ViewModel.GoalName;
            _title.Text = ViewModel.SubtitleText;
            _accountLabel.Text = ViewModel.AccountText;
            _accountNumber.Text = ViewModel.AccountNumber;
            // The only value passed through VMFormatter; every other text is shown as the view
            // model gives it.
            _liquidateAmount.Text = VMFormatter.ToAmountFormat(ViewModel.LiquidationValue);
            _liquidateDescription.Text = ViewModel.InformationText;
            _continueButton.Text = ViewModel.ButtonText;
        }

        /// <summary>
        /// The next step is the total summary, reached through the view model rather than by
        /// starting an activity here.
        /// </summary>
        void ContinueButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.GoToMpObjectiveLiquidateTotalSummary();
        }

        void BackButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateBack();
        }
    }
}
