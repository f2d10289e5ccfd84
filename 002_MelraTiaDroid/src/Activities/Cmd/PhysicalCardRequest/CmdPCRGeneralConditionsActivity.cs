/*
 * Shows the general conditions step of a physical card request: the card image, the agreement
 * text, a link to the conditions document and an image that acts as a checkbox. The confirm button
 * starts disabled. It becomes usable only when the user ticks the box after the view model reports
 * the document as read; ticking before that makes the required message blink instead. OnResume
 * re-reads IsDocumentRead, and UserAgreementRead in the view model holds the tick state between
 * clicks.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Com.Bumptech.Glide;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRGeneralConditionsActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRGeneralConditionsActivity : CmdBaseActivity<CmdPCRGeneralConditionsViewModel>
    {
        AppCompatTextView _cardTitle,                   
                          _requiredMsg,
                          _generalConditionPDF,
                          _title;

        TextView _userAgreementPart1,
                 _userAgreementPart2;

        Button _infoBtn, 
               _backBtn;

        ImageView _checkBox,
                  _pdfIcon,
                  _cardImage;

        Button _confirmButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.RequestFeature(WindowFeatures.NoTitle);
            // DefineViewComponents reads views from this layout, so the layout must be set before
            // that method runs.
            SetContentView(Resource.Layout.cmd_pcr_general_conditions);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.activity_in_from_right, Resource.Animation.activity_out_none);
        }

        public override void DefineViewComponents()
        {
            // The title, info and back buttons are looked up inside the included top bar view
            // rather than across the whole activity.
            View toolBarView = FindViewById(Resource.Id.cmd_top_bar);

            _cardTitle           = FindViewById<AppCompatTextView>(Resource.Id.pcr_general_conditions_label_card_title);
            _requiredMsg         = FindViewById<AppCompatTextView>(Resource.Id.pcr_general_conditions_label_required_message);
            _generalConditionPDF = FindViewById<AppCompatTextView>(Resource.Id.pcr_general_conditions_document_pdf);
            _pdfIcon             = FindViewById<ImageView>(Resource.Id.pcr_general_conditions_pdf_icon);

            _checkBox = FindViewById<ImageView>(Resource.Id.pcr_general_conditions_checkbox);

            _userAgreementPart1 = FindViewById<TextView>(Resource.Id.pcr_general_conditions_agreement_part_1);
            _userAgreementPart2 = FindViewById<TextView>(Resource.Id.pcr_general_conditions_agreement_part_2);

            _confirmButton = FindViewById<Button>(Resource.Id.activity_button_confirm);

            _title  = toolBarView.FindViewById<AppCompatTextView>(Resource.Id.toolbar_departures_with_info_title);
            _infoBtn = toolBarView.FindViewById<Button>(Resource.Id.toolbar_departures_with_info_info_button);
            _backBtn = toolBarView.FindViewById<Button>(Resource.Id.toolbar_departures_with_info_back_button);

            _cardImage = FindViewById<ImageView>(Resource.Id.pcr_general_conditions_image);

            SetupView();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // This check runs on every resume, so a change to IsDocumentRead made while the
            // activity was in the background shows up as soon as it returns. It only ever raises
            // the controls to the ready state and never dims them again.
            if (ViewModel.IsDocumentRead)
            {
                SetReadyCheckBox();
            }
        }

        public override void UpdateContent()
        {

        }

        void SetupView()
        {
            // Glide loads the card image asynchronously, so the view can stay empty until the
            // download finishes.
            Glide.With(this)
                .AsBitmap()
                .Load(ViewModel.SelectedCard.ImageURL)
                .Into(_cardImage);
            _title.Text = ViewModel.Title;

            _cardTitle.Text = ViewModel.GeneralConditionsCardTitle;

            _userAgreementPart1.Text = ViewModel.GeneralConditionsUserAgreement1;
            _userAgreementPart2.Text = ViewModel.GeneralConditionsUserAgreement2;
            _userAgreementPart2.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.GeneralConditionsUserAgreementCABold));
            _userAgreementPart2.Append(" " + ViewModel.GeneralConditionsUserAgreement2Final);

            _generalConditionPDF.Text = ViewModel.GeneralConditionsPDFLink;

            // The link text and the PDF icon both open the document through the same view model
            // call.
            _generalConditionPDF.Click += delegate
            {
                ViewModel.GoToDocumentAsync();
            };

            _pdfIcon.Click += delegate
            {
                ViewModel.GoToDocumentAsync();
            };

            _checkBox.Click += delegate
            {
                AgreementsClick();
            };

            _infoBtn.Click += delegate
            {
                ViewModel.ShowHelp();
            };

            _backBtn.Click += delegate
            {
                ViewModel.NavigateBack();
            };

            _confirmButton.Text = ViewModel.ConfirmButtonText;
            // The button stays disabled until AgreementsClick enables it. No alpha is set here, so
            // its starting look comes from the layout.
            _confirmButton.Enabled = false;

            _confirmButton.Click += delegate
            {
                ViewModel.NavigateNext();
            };

            _requiredMsg.JustifyText();
            _requiredMsg.Text = ViewModel.GeneralConditionsRequiredMsg;
        }

        void AgreementsClick()
        {
            // Toggles the checkbox. With UserAgreementRead false and IsDocumentRead true, the tap
            // ticks the box, enables confirm, and the last line sets the flag to true. A second
            // tap takes the else branch: it unticks the box, dims confirm to 0.4, and the flag
            // becomes false. With the document unread, the required message blinks and the flag
            // stays false, so the box cannot be ticked first.
            if (!ViewModel.UserAgreementRead)
            {
                if (ViewModel.IsDocumentRead)
                {
                    _checkBox.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.blink));
                    _checkBox.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.cmd_activation_checkbox_middle_true));
                    _confirmButton.Alpha = 1;
                    _confirmButton.Enabled = true;
                    _confirmButton.Clickable = true;
                }
                else
                {
                    _requiredMsg.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.blink));
                }
            }
            else
            {
                _checkBox.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.cmd_activation_checkbox_middle_false));
                _confirmButton.Alpha = (float)0.4;
                _confirmButton.Enabled = false;
            }

            // The tick state is stored as true only when the document has been read, which keeps
            // the flag in step with the branch taken above.
            ViewModel.UserAgreementRead = !ViewModel.UserAgreementRead && ViewModel.IsDocumentRead;
        }

        /// <summary>
        /// Brings the checkbox and both agreement texts to full opacity and swaps in the PDF icon
        /// drawable. It changes only how they look; it does not tick the box or enable confirm.
        /// </summary>
        void SetReadyCheckBox()
        {
            _pdfIcon.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.cmd_pdf_icon));
            _checkBox.Alpha = 1;
            _userAgreementPart1.Alpha = 1;
            _userAgreementPart2.Alpha = 1;
        }
    }
}
