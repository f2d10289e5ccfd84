/*
 * Shows the general conditions step of a virtual card request: card image and title, an IBAN line,
 * a link to the conditions PDF and an agreement check. The check can only be turned on once
 * ViewModel.DidReadPDF is true, and turning it on enables the confirm button, which starts
 * disabled. OnResume re-checks DidReadPDF each time the screen returns to the front, so the check
 * area can show its ready look without a tap here. Back taps from the header button and from the
 * system key both go to the view model's NavigateBack.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Core.ViewModels.Cmd.VirtualCardRequest;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Views.CardWallet;
using Com.Bumptech.Glide;

namespace MelraTia.Droid.Activities.Cmd.VirtualCardRequest
{
    [Activity(Label = "CmdVCRGeneralConditionsActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdVCRGeneralConditionsActivity : CmdBaseActivity<CmdVCRGeneralConditionsViewModel>
    {
        // Content
        AppCompatTextView _ibanInfoText;
        AppCompatTextView _cardTitle;
        AppCompatTextView _requiredMsg;
        AppCompatTextView _generalConditionPDF;
        TextView _userAgreementPart1;
        TextView _userAgreementPart2;
        ImageView _checkBox;
        ImageView _pdfIcon;
        ImageView _cardImageView;
        Button _confirmButton;
        Button _backBtn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.cmd_vcr_general_conditions_activity);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.animate_scale_in, Resource.Animation.animate_slide_left_exit);

            // Preload asks Glide to fetch and cache the card bitmap with no target. SetupView
            // later loads the same URL into the image view.
            Glide.With(this).AsBitmap().Load(ViewModel.CardImageUrl).Preload();
        }

        public override void DefineViewComponents()
        {
            _cardTitle = FindViewById<AppCompatTextView>(Resource.Id.cardTitle);
            _requiredMsg = FindViewById<AppCompatTextView>(Resource.Id.requiredMsg);
            _generalConditionPDF = FindViewById<AppCompatTextView>(Resource.Id.generalConditionPDF);
            _pdfIcon = FindViewById<ImageView>(Resource.Id.pdfIcon);
            _checkBox = FindViewById<ImageView>(Resource.Id.check);
            _cardImageView = FindViewById<ImageView>(Resource.Id.cardImageView);
            _userAgreementPart1 = FindViewById<TextView>(Resource.Id.text1);
            _userAgreementPart2 = FindViewById<TextView>(Resource.Id.text2);
            _confirmButton = FindViewById<Button>(Resource.Id.confirmButton);
            _ibanInfoText = FindViewById<AppCompatTextView>(Resource.Id.infoIban);
            _backBtn = FindViewById<Button>(Resource.Id.backButton);

            SetupView();
            // UpdateContent rewrites the IBAN line that SetupView just wrote. Because it sets Text
            // before appending, the line is replaced, not doubled.
            UpdateContent();
        }

        public override void UpdateContent()
        {
            _ibanInfoText.Text = ViewModel.InfoIBANLabel;
            _ibanInfoText.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.IBANText));
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Only the ready look is applied here, and CheckboxActive and the confirm button are
            // left as they are.
            if (ViewModel.DidReadPDF)
            {
                SetReadyCheckBox();
            }
        }

        #region Observation methods

        void SetupView()
        {
            _cardTitle.Text = ViewModel.Title;
            Glide.With(this).AsBitmap().Load(ViewModel.CardImageUrl).Into(_cardImageView);

            _ibanInfoText.Text = ViewModel.InfoIBANLabel;
            _ibanInfoText.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.IBANText));
            _requiredMsg.Text = ViewModel.InfoPDFLabel;
            _userAgreementPart1.Text = ViewModel.InfoCheckBoxTopLabel;
            _userAgreementPart2.Text = ViewModel.InfoCheckBoxBottomLabel;
            _generalConditionPDF.Text = ViewModel.GeneralConditionsButtonLabel;

            // The PDF link text and its icon start the same document call.
            _generalConditionPDF.Click += (sender, e) => ViewModel.GoToDocumentAsync();
            _pdfIcon.Click += (sender, e) => ViewModel.GoToDocumentAsync();
            _backBtn.Click += (sender, e) => ViewModel.NavigateBack();
            _checkBox.Click += (sender, e) => AgreementsClick();


            _confirmButton.Text = ViewModel.ActivateButtonLabel;
            _confirmButton.Enabled = false;
            _confirmButton.Click += (object sender, EventArgs e) => ViewModel.NavigateNextAsync();
        }

        /// <summary>
        /// There are three cases, chosen by CheckboxActive and then DidReadPDF. Unchecked and read
        /// selects the check with a pop animation and enables the button. Unchecked and unread
        /// shakes the required message and changes nothing else. Checked clears the check and dims
        /// and disables the button.
        /// </summary>
        void AgreementsClick()
        {
            if (!ViewModel.CheckboxActive)
            {
                if (ViewModel.DidReadPDF)
                {
                    Animation popAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.check_pop);
                    _checkBox.StartAnimation(popAnimation);

                    _checkBox.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.cmd_agreement_selected));
                    _confirmButton.Alpha = 1f;
                    _confirmButton.Enabled = true;
                    _confirmButton.Clickable = true;
                }
                else
                {
                    Animation shakeAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.message_error_shake);
                    _requiredMsg.StartAnimation(shakeAnimation);
                }
            }
            else
            {
                _checkBox.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.cmd_agreement_selector));
                _confirmButton.Alpha = 0.4f;
                _confirmButton.Enabled = false;
            }

            // The flag flips only when the PDF was read: false and read gives true, false and
            // unread stays false, and true always gives false.
            ViewModel.CheckboxActive = !ViewModel.CheckboxActive && ViewModel.DidReadPDF;
        }

        void SetReadyCheckBox()
        {
            // Swaps the PDF icon and brings the check and both agreement texts to full opacity,
            // without changing CheckboxActive.
            _pdfIcon.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.cmd_pdf_readMore));
            _checkBox.Alpha = 1f;
            _userAgreementPart1.Alpha = 1f;
            _userAgreementPart2.Alpha = 1f;
        }

        #endregion

        #region Override OnBackPressed

        /// <summary>
        /// The base method is not called, so the system back key does not finish the activity here
        /// and navigation is left to the view model.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        #endregion
    }
}
