/*
 * Confirmation screen for a total liquidation of the account. DefineViewComponents looks up every
 * view, sets fixed texts (buttons, subtitle and currency upper-cased) and wires the clicks.
 * UpdateContent fills in the account data, the refund amount and a three-part colored warning. The
 * checkbox toggles _deleteMyProject, which is read only when the liquidate button passes it to
 * ViewModel.Liquidate. Cancel and close go to the integrated position, while the hardware back
 * button goes through ViewModel.NavigateBack.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidateTotal;
using MelraTia.Droid.Activities.Base;
using Java.Lang;

namespace MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.TotalLiquidation
{
    [Activity(Label = "MpLiquidationActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpAccountLiquidationConfirmationActivity : MyProjectBaseActivity<MpAccountLiquidationViewModel>
    {
        private ImageButton _closeButton;

        private TextView _myprojectTitle;
        private TextView _liquidationTitle;
        private TextView _accountLabel;
        private TextView _accountNumber;
        private TextView _euroLabel;
        private TextView _amount;
        private TextView _liquidationDescription;
        private TextView _liquidationWarning;
        private Button _cancelButton;
        private Button _liquidateButton;
        private ImageView _infoButton;

        private CheckBox _checkbox;
        /// <summary>
        /// Mirrors the checkbox: false until the user checks it, reset to false when unchecked, and
        /// passed as the flag to Liquidate.
        /// </summary>
        private bool _deleteMyProject;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.LiquidateTotal);

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The base is not called, so the default back handling does not run and the view model
        /// decides where to go.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void DefineViewComponents()
        {
            _closeButton = FindViewById<ImageButton>(Resource.Id.liquidateObjectiveClose_button);
            _myprojectTitle = FindViewById<TextView>(Resource.Id.liquidateObjective_title);
            _liquidationTitle = FindViewById<TextView>(Resource.Id.liquidateObjective_subtitle);
            _accountLabel = FindViewById<TextView>(Resource.Id.liquidateObjective_accountLabel);
            _accountNumber = FindViewById<TextView>(Resource.Id.liquidateObjective_benefitAccount);
            _euroLabel = FindViewById<TextView>(Resource.Id.liquidateObjective_euroLabel);
            _amount = FindViewById<TextView>(Resource.Id.liquidateObjective_amount);
            _liquidationDescription = FindViewById<TextView>(Resource.Id.liquidateObjective_description);
            _liquidationWarning = FindViewById<TextView>(Resource.Id.liquidateObjective_liquidationIrreversibleWarning);
            _cancelButton = FindViewById<Button>(Resource.Id.liquidateObjective_cancelButton);
            _liquidateButton = FindViewById<Button>(Resource.Id.liquidateObjective_liquidateButton);
            _infoButton = FindViewById<ImageView>(Resource.Id.liquidateObjective_info);

            _checkbox = FindViewById<AppCompatCheckBox>(Resource.Id.mp10_checkbox);
            // The checkbox label and savings-account label are set once here and are not kept in
            // fields.
            FindViewById<TextView>(Resource.Id.mp10_checkboxText).Text = ViewModel.CloseMyProjectString1;
            FindViewById<TextView>(Resource.Id.closeMyProject_savingsAccountLabel).Text = ViewModel.SavingsAccountLabel;

            // The info icon opens the same help that the checkbox shows on its first check.
            _infoButton.Click += (object sender, EventArgs args) =>
            {
                ViewModel.ShowHelp();
            };

            // Close and cancel share one handler, so both leave for the integrated position
            // without liquidating.
            _closeButton.Click += OnCancelClick;
            _cancelButton.Click += OnCancelClick;
            _liquidateButton.Click += OnLiquidateClick;
            _cancelButton.Text = ViewModel.CancelButtonText.ToUpper();
            _liquidateButton.Text = ViewModel.LiquidateButtonText.ToUpper();
            _myprojectTitle.Text = ViewModel.LiquidateTitle;
            _liquidationTitle.Text = ViewModel.LiquidateSubtitle.ToUpper();
            _checkbox.Click += (object o, EventArgs e) => CheckBoxClicked();
            _euroLabel.Text = ViewModel.CurrencyText.ToUpper();
        }

        public override void UpdateContent()
        {
            _accountNumber.Text = ViewModel.AccountNumber;
            // RefundValue is nullable, and a missing value is formatted as 0. The date is written
            // day/month/year with two-digit day and month, and both values go into the
            // placeholders of InformationText.
            _liquidationDescription.Text = string.Format(ViewModel.InformationText, DorroVan.VMFormatter.ToAmountFormat(ViewModel.RefundValue.GetValueOrDefault(0)), ViewModel.RefundDate.ToString("dd/MM/yyyy"));
            _accountLabel.Text = ViewModel.AccountText;
            // Uses the same null-to-zero rule, so the amount view shows a formatted 0 when no
            // refund value is known.
            _amount.Text = DorroVan.VMFormatter.ToAmountFormat(ViewModel.RefundValue.GetValueOrDefault(0));
            _liquidationDescription.Text = ViewModel.InformationTextFormated;
            // Builds the warning from three spans. The first and third texts use one color and the
            // middle one uses the other.
            var format = new SpannableStringBuilder();
            var color = new Color(ContextCompat.GetColor(this, Resource.Color.ca_naranjaPresupuesto));
            var color2 = new Color(ContextCompat.GetColor(this, Resource.Color.ca_magentaPresupuesto));

            // A space is appended to the first two pieces so the joined text does not run
            // together.
            var firstString = new SpannableString(ViewModel.WarningText1 + " ");
            // The span covers the whole piece, from 0 to its length, including the trailing space.
            firstString.SetSpan(new ForegroundColorSpan(color), 0, firstString.Length(), 0);
            format.Append(firstString);
            var secondString = new SpannableString(ViewModel.WarningText2 + " ");
            secondString.SetSpan(new ForegroundColorSpan(color2), 0, secondString.Length(), 0);
            format.Append(secondString);
            var thirdString = new SpannableString(ViewModel.WarningText3);
            thirdString.SetSpan(new ForegroundColorSpan(color), 0, thirdString.Length(), 0);
            format.Append(thirdString);

            _liquidationWarning.TextFormatted = format;
        }

        /// <summary>
        /// Called on each checkbox click once the new checked state is applied. On the first check
        /// while FirstRun is true, it shows help and clears FirstRun, so later checks skip the
        /// help. In every case _deleteMyProject ends up equal to Checked.
        /// </summary>
        public void CheckBoxClicked()
        {
            if (_checkbox.Checked)
            {
                if (ViewModel.FirstRun)
                {
                    ViewModel.ShowHelp();
                    ViewModel.FirstRun = false;
                }
                _deleteMyProject = true;
            }
            else
            {
                _deleteMyProject = false;
            }
        }

        /// <summary>
        /// Leaves without calling Liquidate, so the checkbox choice is dropped.
        /// </summary>
        public void OnCancelClick(object o, EventArgs e)
        {
            ViewModel.NavigationService.GoToMpIntegratedPosition();
        }

        /// <summary>
        /// Sends the current checkbox choice, which is false if the box was never touched.
        /// </summary>
        public void OnLiquidateClick(object o, EventArgs e)
        {
            ViewModel.Liquidate(_deleteMyProject);
        }
    }
}
