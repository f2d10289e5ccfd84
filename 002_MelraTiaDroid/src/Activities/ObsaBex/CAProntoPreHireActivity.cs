/*
 * Shows the pre-hire summary of a credit offer and holds back the hire action until a document is
 * read and a checkbox is ticked. DefineViewComponents looks up the views, fills static labels from
 * CapPreHireViewModel, and wires clicks for documents, help, phone call, back and hire to the view
 * model; UpdateContent fills the value fields through SetData. The gate has two steps. When
 * IsPdfRead is true, the checkbox is enabled, the shadow overlay is hidden, and the tick and
 * mandatory-read text are swapped; OnResume re-checks this each time. Ticking the checkbox then
 * enables the hire button.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Android.App.Activity(Label = "CAProntoPreHireActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoPreHireActivity : CAProntoBaseActivity<CapPreHireViewModel>
    {
        #region Private members

        private TextView _preHireTitle;
        private TextView _preHireSubtitle;

        private TextView _totalAmountLabel;
        private TextView _durationLabel;
        private TextView _monthlyProvisionLabel;
        private TextView _tanLabel;
        private TextView _taegLabel;
        private TextView _mticLabel;

        private TextView _optionalReadLabel;
        private TextView _consumerAssistButtonLabel;
        private TextView _planFINLabel;
        private TextView _mandatoryReadLabel;
        private TextView _finButtonLabel;
        private TextView _readAcceptLabel;
        private TextView _helpLineLabel;
        private TextView _helpLineBoldLabel;

        private Button _hireButton;
        private ImageView _navigateBack;
        private ImageView _confirmRead;
        private ImageView _infoButton;

        private LinearLayout _goToDocumentFIN;
        private LinearLayout _goToDocumentPlanFin;
        private LinearLayout _goToDocumentConsumerAssist;

        private CheckBox _checkBox;

        private Android.Views.View _shadowView;
        #endregion

        public override void UpdateContent()
        {
            SetData();
        }

        #region Base Class override

        /// <summary>
        /// The layout is set before base.OnCreate, so view lookups reached during the base setup
        /// find this screen's views.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.View_CAProntoPreHire);

            base.OnCreate(savedInstanceState);
        }

        #endregion

        #region Abstract implementation

        public override void DefineViewComponents()
        {
            //Data
            _preHireTitle = FindViewById<TextView>(Resource.Id.PreHire_title);
            _preHireSubtitle = FindViewById<TextView>(Resource.Id.PreHire_subtitle);

            _totalAmountLabel = FindViewById<TextView>(Resource.Id.PreHire_totalAmount);
            _durationLabel = FindViewById<TextView>(Resource.Id.PreHire_durationLabel);
            _monthlyProvisionLabel = FindViewById<TextView>(Resource.Id.PreHire_monthlyProvisionLabel);
            _tanLabel = FindViewById<TextView>(Resource.Id.PreHire_tanLabel);
            _taegLabel = FindViewById<TextView>(Resource.Id.PreHire_taegLabel);
            _mticLabel = FindViewById<TextView>(Resource.Id.PreHire_mtic);

            _optionalReadLabel = FindViewById<TextView>(Resource.Id.PreHire_OptionalRead);
            _consumerAssistButtonLabel = FindViewById<TextView>(Resource.Id.PreHire_ConsumerAssistButton);
            _planFINLabel = FindViewById<TextView>(Resource.Id.PreHire_PlanFinButton);
            _mandatoryReadLabel = FindViewById<TextView>(Resource.Id.PreHire_MandatoryReadLabel);
            _finButtonLabel = FindViewById<TextView>(Resource.Id.PreHire_FINButton);
            _readAcceptLabel = FindViewById<TextView>(Resource.Id.PreHire_ReadAcceptLabel);
            _helpLineLabel = FindViewById<TextView>(Resource.Id.PreHire_HelpLine);
            _goToDocumentPlanFin = FindViewById<LinearLayout>(Resource.Id.goToDocumentPlanFin);
            _confirmRead = FindViewById<ImageView>(Resource.Id.PreHire_ConfirmRead);
            _shadowView = FindViewById<Android.Views.View>(Resource.Id.shadowView);

            _infoButton = FindViewById<ImageView>(Resource.Id.diagnoseInfoButton);
            _infoButton.Click += (sender, args) =>
            {
                ViewModel.ShowHelp();
            };

            _goToDocumentConsumerAssist = FindViewById<LinearLayout>(Resource.Id.goToDocumentConsumerAssist);
            _goToDocumentConsumerAssist.Click += (object sender, EventArgs e) =>
            {
                // The three document rows share GoToDocument and differ only in the CapDocType
                // they pass: WDIAssist here, PlanCI and FIN below.
                ViewModel.GoToDocument(Core.Enum.CapDocType.WDIAssist);
            };
            _goToDocumentPlanFin.Click += (object sender, EventArgs e) =>
            {
                ViewModel.GoToDocument(Core.Enum.CapDocType.PlanCI);
            };

            _goToDocumentFIN = FindViewById<LinearLayout>(Resource.Id.goToDocumentFIN);
            _goToDocumentFIN.Click += (object sender, EventArgs e) =>
            {
                ViewModel.GoToDocument(Core.Enum.CapDocType.FIN);
            };

            _checkBox = FindViewById<CheckBox>(Resource.Id.CheckBox);
            // The hire-button update is driven by Click, so it runs on user taps. The box starts
            // disabled, and only TryEnableContinueButton turns it on, once the document is read.
            _checkBox.Click += CheckBoxCkecked;

            _checkBox.Enabled = false;

            _navigateBack = FindViewById<ImageView>(Resource.Id.PreHire_BackNavigateBtn);
            _navigateBack.Click += (sender, obj) =>
            {
                ViewModel.NavigateBack();
            };

            _helpLineBoldLabel = FindViewById<TextView>(Resource.Id.PreHire_HelpLine_Bold);

            _helpLineBoldLabel.Click += (sender, e) =>
            {
                // Tapping the bold help-line text places a call to ViewModel.PhoneNumber, with the
                // help label passed along with it.
                ViewModel.DeviceService.DoPhoneCall(ViewModel.HelpButtonLabel, ViewModel.PhoneNumber);
            };

            _hireButton = FindViewById<Button>(Resource.Id.PreHire_HireButton);
            _hireButton.Text = ViewModel.HireButtonLabel;
            // The hire button starts disabled; only CheckBoxCkecked enables it, when the box is
            // ticked.
            _hireButton.Enabled = false;

            _hireButton.Click += (sender, e) =>
            {
                ViewModel.GoToCreditHire();
            };

            SetResources();

            // Runs after SetResources, so the inactive tick set there is replaced at once if the
            // document was already read.
            TryEnableContinueButton();
        }

        /// <summary>
        /// Copies the checkbox state onto the hire button. Checked gives an enabled button,
        /// full-opacity accept text and the active background. Unchecked gives a disabled button,
        /// accept text at 0.4 opacity and the inactive background.
        /// </summary>
        private void CheckBoxCkecked(object sender, System.EventArgs e)
        {
            _hireButton.Enabled = _checkBox.Checked;
            _readAcceptLabel.Alpha = _checkBox.Checked ? 1.0f : 0.4f;

            int buttonBackground = _checkBox.Checked ? Resource.Drawable.buttonlarge_blue_active : Resource.Drawable.buttonlarge_blue_inative;
            _hireButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, buttonBackground);
        }

        /// <summary>
        /// Re-checks the read state every time the screen returns, for example after viewing a
        /// document, so the checkbox unlocks without recreating the activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            TryEnableContinueButton();
        }

        private void SetResources()
        {
            _preHireTitle.Text = ViewModel.PreHireTitle;
            _preHireSubtitle.Append(ViewModel.PreHireSubtitle);
            _preHireSubtitle.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.PreHireSubtitleBold + " "));

            _totalAmountLabel.Text = ViewModel.TotalAmountLabel;
            _durationLabel.Text = ViewModel.DurationLabel;
            _monthlyProvisionLabel.Text = ViewModel.MonthlyProvisionLabel;
            _tanLabel.Text = ViewModel.TanLabel;
            _taegLabel.Text = ViewModel.TaegLabel;
            _mticLabel.Text = ViewModel.MticLabel;

            _optionalReadLabel.Text = ViewModel.OptionalReadLabel;
            _consumerAssistButtonLabel.Text = ViewModel.ConsumerAssistButtonLabel;
            _planFINLabel.Text = ViewModel.PlanButtonLabel;
            SetMandatoryReadLabelString();
            _finButtonLabel.Text = ViewModel.FinButtonLabel;
            // Append keeps the layout's existing text. The three parts are joined with spaces as
            // plain, bold, plain, ending with a trailing space.
            _readAcceptLabel.Append(ViewModel.ReadAcceptLabel1 + " ");
            _readAcceptLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.ReadAcceptLabelBold));
            _readAcceptLabel.Append(" " + ViewModel.ReadAcceptLabel2 + " ");
            _helpLineLabel.Append(ViewModel.HelpLineLabel + " ");
            _helpLineBoldLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.HelpButtonLabel));

            _confirmRead.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.tick_inative_small));
        }

        /// <summary>
        /// Syncs the controls to ViewModel.IsPdfRead. When read, the shadow is hidden, the checkbox
        /// is enabled, and the green tick and end text are shown. When not read, the checkbox is
        /// disabled, and the inactive tick and original mandatory text are shown. This code only
        /// ever hides the shadow; it never shows it again.
        /// </summary>
        private void TryEnableContinueButton()
        {
            if (ViewModel.IsPdfRead)
            {
                _shadowView.Visibility = Android.Views.ViewStates.Gone;
            }

            _checkBox.Enabled = ViewModel.IsPdfRead;

            int readDrawable = ViewModel.IsPdfRead ? Resource.Drawable.tick_green_small : Resource.Drawable.tick_inative_small;

            _confirmRead.SetImageDrawable(ContextCompat.GetDrawable(this, readDrawable));

            if (ViewModel.IsPdfRead)
            {
                SetMandatoryReadEndLabelString();
            }
            else
            {
                SetMandatoryReadLabelString();
            }
        }

        /// <summary>
        /// Looks up the value views on each call rather than caching them. Any null view-model
        /// value becomes empty text, so a missing figure leaves a blank field.
        /// </summary>
        private void SetData()
        {
            //Setar preenchimento labels
            var totalAmountLabel = FindViewById<TextView>(Resource.Id.PreHire_TotalAmountValue);
            var durationValue = FindViewById<TextView>(Resource.Id.PreHire_DurationValue);
            var monthlyValue = FindViewById<TextView>(Resource.Id.PreHire_MonthlyValue);
            var tanValue = FindViewById<TextView>(Resource.Id.PreHire_TanValue);
            var taegValue = FindViewById<TextView>(Resource.Id.PreHire_TaegValue);
            var mticValue = FindViewById<TextView>(Resource.Id.PreHire_mticValue);

            totalAmountLabel.Text = ViewModel.TotalAmountValueLabel ?? String.Empty;
            durationValue.Text = ViewModel.DurationValueLabel ?? String.Empty;
            monthlyValue.Text = ViewModel.MonthlyValueLabel ?? String.Empty;
            tanValue.Text = ViewModel.TanValueLabel ?? String.Empty;
            taegValue.Text = ViewModel.TaegValueLabel ?? String.Empty;
            mticValue.Text = ViewModel.MticValueLabel ?? String.Empty;
        }

        private void SetMandatoryReadLabelString()
        {
            // Clearing first matters because Append adds to the current text. This method runs
            // from SetResources and again from TryEnableContinueButton, and without the reset the
            // sentence would repeat.
            _mandatoryReadLabel.Text = String.Empty;
            _mandatoryReadLabel.Append(ViewModel.MandatoryReadLabel1 + " ");
            _mandatoryReadLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.MandatoryReadLabelBold));
            _mandatoryReadLabel.Append(" " + ViewModel.MandatoryReadLabel2);
        }

        private void SetMandatoryReadEndLabelString()
        {
            // Cleared the same way as in SetMandatoryReadLabelString, so switching between the two
            // texts replaces one with the other instead of stacking them.
            _mandatoryReadLabel.Text = String.Empty;
            _mandatoryReadLabel.Append(ViewModel.MandatoryReadLabelEnd + " ");
            _mandatoryReadLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.MandatoryReadLabelEndBold));
        }

        /// <summary>
        /// The default finish is skipped and back navigation is left to the view model, the same as
        /// the back arrow.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        #endregion
    }
}
