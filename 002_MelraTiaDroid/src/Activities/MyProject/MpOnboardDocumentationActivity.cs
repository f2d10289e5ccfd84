/*
 * Shows the documentation step of onboarding: three document links, a terms checkbox and a
 * continue button that unlocks only when all three documents are read and the box is ticked. Each
 * link opens its document through the view model, which tracks read state per MpDcDocType.
 * TryEnableContinueButton reads that state to set the tick images, the subtitle, the shadow
 * overlay and the button. It runs on every OnResume, so coming back from a document refreshes the
 * screen, and it also runs on every checkbox click. A contact link places a phone call through the
 * device service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using System;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpOnBoardingActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpOnboardDocumentationActivity : MyProjectBaseActivity<MpDocumentationViewModel>
    {
        ImageButton _backButton;
        TextView _topText;
        TextView _pdf1;
        TextView _pdf2;
        TextView _pdf3;
        ImageView _pdfImage1;
        ImageView _pdfImage2;
        ImageView _pdfImage3;
        Button _continueButton;
        CheckBox _checkBox;
        /// <summary>
        /// This overlay is removed once all three documents have been read.
        /// </summary>
        View _shadowView;
        TextView _contactText;

        public override void UpdateContent()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_mpOnboardDocumentation);
            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.btn_back);
            _topText = FindViewById<TextView>(Resource.Id.txt_title);
            _continueButton = FindViewById<Button>(Resource.Id.btn_continue);
            _checkBox = FindViewById<CheckBox>(Resource.Id.cbx_termsAndDocument);
            _pdf1 = FindViewById<TextView>(Resource.Id.txt_pdf_1);
            _pdfImage1 = FindViewById<ImageView>(Resource.Id.img_pdf_1);
            _pdf2 = FindViewById<TextView>(Resource.Id.txt_pdf_2);
            _pdfImage2 = FindViewById<ImageView>(Resource.Id.img_pdf_2);
            _pdf3 = FindViewById<TextView>(Resource.Id.txt_pdf_3);
            _pdfImage3 = FindViewById<ImageView>(Resource.Id.img_pdf_3);
            _contactText = FindViewById<TextView>(Resource.Id.cotact_text);
            _shadowView = FindViewById<View>(Resource.Id.shadowView);

            SetupView();
        }

        /// <summary>
        /// OnResume runs after OnCreate and again when the user comes back from a document, so the
        /// ticks and the button state are worked out afresh each time the screen becomes visible.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            TryEnableContinueButton();
        }

        private void SetupView()
        {

            FindViewById<TextView>(Resource.Id.txt_header_title).Text = ViewModel.DocumentationTitle;
            FindViewById<TextView>(Resource.Id.documntationText).Text = ViewModel.InfoText;
            FindViewById<TextView>(Resource.Id.doubtsText).Text = ViewModel.DoubtsText;
            FindViewById<TextView>(Resource.Id.scheduleText).Text = ViewModel.SchduleText;
            _topText.Text = ViewModel.DocumentationSubtitle;

            _backButton.Click += (sender, e) => ViewModel.NavigateBack();
            _continueButton.Click += (sender, e) => ViewModel.GoToMpSummary();

            _continueButton.Text = ViewModel.ButtonText;
            // The button is made non-clickable after its Click handler is attached, because
            // attaching the handler makes it clickable. It stays inert until
            // TryEnableContinueButton allows it.
            _continueButton.Clickable = false;
            _checkBox.Click += (sender, e) => TryEnableContinueButton();
            // The box starts unticked, so even when every document is already read, the user must
            // tick it again on a new screen.
            _checkBox.Checked = false;

            _contactText.Text = ViewModel.DoubtsAction;
            // The DoubtsAction text shown on the link is also passed to the phone call, together
            // with the number.
            _contactText.Click += (sender, e) => ViewModel.DeviceService.DoPhoneCall(ViewModel.DoubtsAction, ViewModel.PhoneNumber);
            _pdf1.Text = ViewModel.FINButtonText;
            _pdf1.Click += (sender, e) => ViewModel.GoToDocument(Core.Enum.MpDcDocType.FIN);
            _pdf2.Text = ViewModel.CGButtonText;
            _pdf2.Click += (sender, e) => ViewModel.GoToDocument(Core.Enum.MpDcDocType.CG);
            _pdf3.Text = ViewModel.FIDButtonText;
            _pdf3.Click += (sender, e) => ViewModel.GoToDocument(Core.Enum.MpDcDocType.FID);

            // All three images start as pending, and OnResume replaces them with the real read
            // state straight after.
            _pdfImage1.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.step_pending_alt));
            _pdfImage2.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.step_pending_alt));
            _pdfImage3.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.step_pending_alt));

        }
        /// <summary>
        /// Each image follows its own document's read state, but the button needs all three
        /// documents and the checkbox. For example, with FIN and CG read and FID unread, two ticks
        /// show complete and the button stays disabled even if the box is ticked. With all three
        /// read, ticking the box enables the button and unticking it disables it again.
        /// </summary>
        private void TryEnableContinueButton()
        {
            var drawable1 = ViewModel.IsPDFRead(Core.Enum.MpDcDocType.FIN) ? Resource.Drawable.step_complete : Resource.Drawable.step_pending_alt;
            _pdfImage1.SetImageDrawable(ContextCompat.GetDrawable(this,drawable1));

            var drawable2 = ViewModel.IsPDFRead(Core.Enum.MpDcDocType.CG) ? Resource.Drawable.step_complete : Resource.Drawable.step_pending_alt;
            _pdfImage2.SetImageDrawable(ContextCompat.GetDrawable(this, drawable2));

            var drawable3 = ViewModel.IsPDFRead(Core.Enum.MpDcDocType.FID) ? Resource.Drawable.step_complete : Resource.Drawable.step_pending_alt;
            _pdfImage3.SetImageDrawable(ContextCompat.GetDrawable(this, drawable3));

            //if  PDF's have been visualized
            if (ViewModel.IsPDFRead(Core.Enum.MpDcDocType.FIN) && ViewModel.IsPDFRead(Core.Enum.MpDcDocType.CG) && ViewModel.IsPDFRead(Core.Enum.MpDcDocType.FID))
            {
                // This branch swaps in the end subtitle and removes the shadow overlay; the else
                // branch leaves both as they were.
                _topText.Text = ViewModel.DocumentationSubtitleEnd;
                _shadowView.Visibility = Android.Views.ViewStates.Gone;
                if (_checkBox.Checked)
                {
                    // Clickable and the background change together, so the button's look matches
                    // whether it takes taps.
                    _continueButton.Clickable = true;
                    _continueButton.Background =  ContextCompat.GetDrawable(this, Resource.Drawable.shape);
                }
                else
                {
                    _continueButton.Clickable = false;
                    _continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.shape_disabled);
                }
            }
            else
            {
                _continueButton.Clickable = false;
                _continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.shape_disabled);
            }
        }
    }
}
