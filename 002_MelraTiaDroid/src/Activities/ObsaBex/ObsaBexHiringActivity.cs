/*
 * Runs a consent step. The user must have read the loan document before a checkbox becomes usable,
 * and ticking it makes the confirm button clickable. ViewModel.IsPDFRead feeds
 * TryEnableContinueButton, called at setup and on every resume; it enables the checkbox, swaps the
 * check icon, hides the shadow overlay and switches the mandatory-read text. AcceptTerms then ties
 * the button's clickability and background, and the label's opacity, to the checkbox. Texts built
 * from plain and bold parts are assembled once in SetResources. The help taps place a phone call
 * or show help, and Back is left to the ViewModel.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "ObsaBexHiringActivity", Theme = "@style/ObsaBexThemeNoActionBar")]
	public class ObsaBexHiringActivity : CAProntoBaseActivity<CapCreditHireViewModel>
    {
        TextView _creditHireTitle;
        TextView _creditHireCreditInfo;
        TextView _creditHireCreditInfo2;

        TextView _beforeReadLabel;
        TextView _mandatoryReadLabel;
        TextView _loanContractButtonLabel;
        TextView _readAcceptLabel;
        TextView _helpLineLabel;
        TextView _helpLineLabelBold;

        Button _confirmButton;

        ImageView _navigateToBack;
        ImageView _confirmRead;
        ImageView _infoButton;

        CheckBox _checkBox;
        LinearLayout _goToDocLoanContract;
        Android.Views.View _shadowView;
        /// <summary>
        /// Left empty; this screen's changing state is refreshed by TryEnableContinueButton
        /// instead.
        /// </summary>
        public override void UpdateContent()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.credit_hiring);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _creditHireTitle = FindViewById<TextView>(Resource.Id.creditHireTitle);
            _creditHireCreditInfo = FindViewById<TextView>(Resource.Id.creditHireCreditInfo);
            _creditHireCreditInfo2 = FindViewById<TextView>(Resource.Id.creditHireCreditInfo2);

            _beforeReadLabel = FindViewById<TextView>(Resource.Id.beforeReadLabel);
            _mandatoryReadLabel = FindViewById<TextView>(Resource.Id.mandatoryReadLabel);
            _loanContractButtonLabel = FindViewById<TextView>(Resource.Id.loanContractButtonLabel);
            _confirmRead = FindViewById<ImageView>(Resource.Id.confirmRead);
            _readAcceptLabel = FindViewById<TextView>(Resource.Id.readAcceptLabel);
            _helpLineLabel = FindViewById<TextView>(Resource.Id.helpLineLabel);

            _shadowView = FindViewById<Android.Views.View>(Resource.Id.hiringShadowView);

           _navigateToBack = FindViewById<ImageView>(Resource.Id.navigateToBack);
            _navigateToBack.Click += (sender, e) => 
            {
                ViewModel.NavigateBack();
            };

            _helpLineLabelBold = FindViewById<TextView>(Resource.Id.helpLineLabelBold);
            // The ViewModel is cast to FennoVikBaseViewModel to reach DeviceService, which
            // receives the help label and the phone number for the call.
            _helpLineLabelBold.Click += (sender, e) => 
            {
                ((FennoVikBaseViewModel)ViewModel).DeviceService.DoPhoneCall(ViewModel.HelpButtonLabel, ViewModel.PhoneNumber);
            };

            _infoButton = FindViewById<ImageView>(Resource.Id.infoButton);
            _infoButton.Click += (sender, e) => 
            {
                ((FennoVikBaseViewModel)ViewModel).ShowHelp();
            };

            _checkBox = FindViewById<CheckBox>(Resource.Id.checkBox);
            // The checkbox starts disabled, and only TryEnableContinueButton enables it, only when
            // IsPDFRead is true.
            _checkBox.Enabled = false;
            // Click is used, and by the time the handler runs the tap has already toggled Checked,
            // so AcceptTerms reads the new state.
            _checkBox.Click += AcceptTerms;

            _goToDocLoanContract = FindViewById<LinearLayout>(Resource.Id.goToDocLoanContract);
            _goToDocLoanContract.Click += (sender, e) => 
            {
                ViewModel.GoToDocument();
            };

            _confirmButton = FindViewById<Button>(Resource.Id.btnRequestConfirmation);
            _confirmButton.Text = ViewModel.ConfirmButtonLabel;
            _confirmButton.Click += (sender, e) => 
            {
                // ConfirmAsync is started without awaiting, so the tap handler returns at once.
                ViewModel.ConfirmAsync();
            };
            // Clickable is false until the terms are accepted; AcceptTerms flips it to match the
            // checkbox. It is set after the handler, as adding a click handler makes a view
            // clickable.
            _confirmButton.Clickable = false;

            // SetResources appends to the text views, so it belongs with this one-time setup; a
            // second run would append the texts again.
            SetResources();
            // This sets the not-yet-read text, which TryEnableContinueButton then replaces if
            // IsPDFRead is already true.
            SetMandatoryReadLabelString();
            TryEnableContinueButton();
        }

        protected override void OnResume() 
        {
            base.OnResume();
            // IsPDFRead is checked again each time the screen returns, so a document read
            // elsewhere unlocks the checkbox on the way back.
            TryEnableContinueButton();
        }

        void AcceptTerms(object sender, EventArgs e) {
            // Example: ticking gives Checked true, so the button becomes clickable, the label goes
            // to full opacity and session1 is used; unticking gives 0.4 opacity, session2 and a
            // non-clickable button.
            _confirmButton.Clickable = _checkBox.Checked;

            _readAcceptLabel.Alpha = _checkBox.Checked ? 1 : 0.4f;

            _confirmButton.Background = _checkBox.Checked ? ContextCompat.GetDrawable(this, Resource.Drawable.session1) : ContextCompat.GetDrawable(this, Resource.Drawable.session2);

        }

        void TryEnableContinueButton() {
            // Only hides the shadow; no shown code makes it visible again, so once the document is
            // read it stays gone.
            if (ViewModel.IsPDFRead) 
            {
                _shadowView.Visibility = Android.Views.ViewStates.Gone;
            }

            _checkBox.Enabled = ViewModel.IsPDFRead;
            // Yellow check once the document is read, gray otherwise, replacing the gray icon that
            // SetResources sets first.
            int image = ViewModel.IsPDFRead ? Resource.Drawable.icon_check_yellow : Resource.Drawable.icon_check_gray;

            _confirmRead.SetImageDrawable(ContextCompat.GetDrawable(this, image));

            if (ViewModel.IsPDFRead) 
            {
                SetMandatoryReadEndLabelString();
            } else {
                SetMandatoryReadLabelString();
            }
        }

        void SetResources() {
            _creditHireTitle.Text = ViewModel.CreditHireTitle;
            // The text is built as Info, a space, the bold CCP part, a space, Info2, a space, then
            // the bold CA part; Append keeps the earlier pieces and their bold spans.
            _creditHireCreditInfo.Append(ViewModel.CreditHireCreditInfo + " ");
            _creditHireCreditInfo.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.CreditHireCCPBold));
            _creditHireCreditInfo.Append(" " + ViewModel.CreditHireCreditInfo2 + " ");
            _creditHireCreditInfo.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.CreditHireCABold));

            _creditHireCreditInfo2.Append(ViewModel.CreditHireCreditInfo3 + " ");
            _beforeReadLabel.Text = ViewModel.BeforeReadLabel;

            _loanContractButtonLabel.Text = ViewModel.LoanContractButtonLabel;
            _readAcceptLabel.Text = ViewModel.ReadAcceptLabel;
            // A null HelpLineLabel is appended as an empty string.
            _helpLineLabel.Append(ViewModel.HelpLineLabel ?? "");
            _helpLineLabelBold.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.HelpButtonLabel));

            _confirmRead.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.icon_check_gray));
        }

        void SetMandatoryReadLabelString() {
            // Assigning Text first drops earlier content, so repeated calls give the same
            // three-part text.
            _mandatoryReadLabel.Text = ViewModel.MandatoryReadLabel + " ";
            _mandatoryReadLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.MandatoryReadBoldLabel));
            _mandatoryReadLabel.Append(" " + ViewModel.MandatoryRead2Label);
        }

        void SetMandatoryReadEndLabelString() {
            // Cleared before appending for the same reason, since this method and
            // SetMandatoryReadLabelString may run on every resume.
            _mandatoryReadLabel.Text = string.Empty;
            _mandatoryReadLabel.Append(ViewModel.MandatoryReadLabelEnd + " ");
            _mandatoryReadLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.MandatoryReadLabelEndBold));
        }


        public override void OnBackPressed()
        {
            // Base is not called, so the default Back handling is skipped and navigation belongs
            // to the ViewModel.
            ViewModel.NavigateBack();
        }
    }
}
