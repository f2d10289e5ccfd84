/*
 * A document-acknowledgement step: six document rows each open a document through the view model,
 * each has a tick image, and an agreement checkbox gates the continue button. Read state lives in
 * the view model (IsPDFRead, UserAgreementRead, AllDocumentsRead). VerifyDocRead applies that
 * state to the tick images on resume and on every view-model property change. Tapping the
 * agreement checkbox turns UserAgreementRead on only when all documents are read and shakes the
 * description otherwise; it then sends the value through SetUserAgreementAsync. Scroll and layout
 * listeners set elevation on the header and scroll view to show whether content is scrolled or
 * overflows.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    public class CmdACDocumentationFragment : BaseCmdFragment<CmdACDocumentationViewModel>
    {
        /// <summary>
        /// Host activity; besides the guarded calls in OnCreate and OnResume, it is the context for
        /// loading drawables and animations.
        /// </summary>
        CmdAccountCreationActivity _act;

        AppCompatTextView _descriptionTv;
        TextView _documentationAgreementTv;
        TextView _documentFIN;
        TextView _documentFID;
        TextView _documentINFO;
        TextView _documentCG;
        TextView _documentGDPR;
        TextView _documentRS;
        ImageView _docCheckImageFIN;
        ImageView _docCheckImageFID;
        ImageView _docCheckImageCG;
        ImageView _docCheckImageINFO;
        ImageView _docCheckImageGDPR;
        ImageView _docCheckImageRS;
        ImageView _checkBoxAgreementIv;
        Button _continueButton;
        ConstraintLayout _header;
        ScrollView _scrollView;

        /// <summary>
        /// For CanScrollVertically a negative direction checks upward scrolling, so it is true
        /// whenever the view is not at its top.
        /// </summary>
        const int SCROLL_DIRECTION_UP = -1;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = Activity as CmdAccountCreationActivity;
            // The step has no text entry, so the keyboard is hidden on creation and again on each
            // resume.
            _act?.HideSoftInput();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.activity_cmd_accont_creation_step_documentation, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        /// <summary>
        /// Compares the visible height with the content plus padding: height 1000, padding 20 and
        /// 20, content 1100 gives 1000 - 1140 = -140, so the elevation becomes 5; content 800 gives
        /// 160, so it becomes 0.
        /// </summary>
        void ViewTreeObserver_GlobalLayout(object sender, EventArgs e)
        {
            // Looked up on every layout pass rather than cached in a field.
            var contentContainer = _rootView.FindViewById<ConstraintLayout>(Resource.Id.clDocumentationContainer);
            int scrollYDifference = _scrollView.Height - (contentContainer.Height + _scrollView.PaddingTop +
                                                   _scrollView.PaddingBottom);
            _scrollView.Elevation = scrollYDifference < 0 ? 5 : 0;
        }

        public override void OnResume()
        {
            base.OnResume();
            VerifyDocRead();
            // The agreement checkbox and its label stay dimmed at 0.4 until every document is
            // read, as a hint that agreeing is not yet possible.
            _checkBoxAgreementIv.Alpha = ViewModel.AllDocumentsRead()
                ? 1
                : 0.4f;
            _documentationAgreementTv.Alpha = ViewModel.AllDocumentsRead()
                ? 1
                : 0.4f;
            _act?.HideSoftInput();
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            _header = _rootView.FindViewById<ConstraintLayout>(Resource.Id.clHeaderContainer);
            _scrollView = _rootView.FindViewById<ScrollView>(Resource.Id.svDocumentationScrollView);
            _checkBoxAgreementIv = _rootView.FindViewById<ImageView>(Resource.Id.imvCheckBoxAgreement);
            _docCheckImageFIN = _rootView.FindViewById<ImageView>(Resource.Id.imvIsDocReadFIN);
            _docCheckImageFID = _rootView.FindViewById<ImageView>(Resource.Id.imvIsDocReadFID);
            _docCheckImageINFO = _rootView.FindViewById<ImageView>(Resource.Id.imvIsDocReadINFO);
            _docCheckImageCG = _rootView.FindViewById<ImageView>(Resource.Id.imvIsDocReadCG);
            _docCheckImageGDPR = _rootView.FindViewById<ImageView>(Resource.Id.imvIsDocReadGDPR);
            _docCheckImageRS = _rootView.FindViewById<ImageView>(Resource.Id.imvIsDocReadRS);
            _descriptionTv = _rootView.FindViewById<AppCompatTextView>(Resource.Id.tvDocInfoMessage);
            _documentFIN = _rootView.FindViewById<TextView>(Resource.Id.tvDocumentFIN);
            _documentFIN.Text = ViewModel.CmdDocFinButtonText;
            _documentFID = _rootView.FindViewById<TextView>(Resource.Id.tvDocumentFID);
            _documentFID.Text = ViewModel.CmdDocFidButtonText;
            _documentINFO = _rootView.FindViewById<TextView>(Resource.Id.tvDocumentINFO);
            _documentINFO.Text = ViewModel.CmdDocDICButtonText;
            _documentCG = _rootView.FindViewById<TextView>(Resource.Id.tvDocumentCG);
            _documentCG.Text = ViewModel.CmdDocCGButtonText;
            _documentGDPR = _rootView.FindViewById<TextView>(Resource.Id.tvDocumentGDPR);
            _documentGDPR.Text = ViewModel.CmdDocGDPRButtonText;
            _documentRS = _rootView.FindViewById<TextView>(Resource.Id.tvDocumentRS);
            _documentRS.Text = ViewModel.CmdDocRSButtonText;
            _documentationAgreementTv = _rootView.FindViewById<TextView>(Resource.Id.tvDocumentationAgreementLabel);
            _documentationAgreementTv.Text = ViewModel.CmdUserAgreementText;
            _continueButton = _rootView.FindViewById<Button>(Resource.Id.btContinue);
            _continueButton.Text = ViewModel.CmdContinueButtonText;
            // Continue starts disabled; SetReadCheckBox is the only method here that enables it.
            _continueButton.Enabled = false;
            _continueButton.Alpha = 0.4f;
            HtmlHelper.JustifyText(_descriptionTv);
            _descriptionTv.Text = ViewModel.CmdDocInfoText;
        }

        public override void BindClicks()
        {
            // Each row maps to one CmdACDocType, paired with its tick image.
            _documentFIN.Click += (sender, e) => { DocumentOnClick(CmdACDocType.TW22K207, _docCheckImageFIN); };
            _documentFID.Click += (sender, e) => { DocumentOnClick(CmdACDocType.TW22K206, _docCheckImageFID); };
            _documentINFO.Click += (sender, e) => { DocumentOnClick(CmdACDocType.TW22K185, _docCheckImageINFO); };
            _documentCG.Click += (sender, e) => { DocumentOnClick(CmdACDocType.TW081, _docCheckImageCG); };
            _documentGDPR.Click += (sender, e) => { DocumentOnClick(CmdACDocType.TW22K172, _docCheckImageGDPR); };
            _documentRS.Click += (sender, e) =>
            {
                // The RS row scrolls the view before opening its document.
                _scrollView.ScrollTo(0, _scrollView.Bottom);
                DocumentOnClick(CmdACDocType.TW1002, _docCheckImageRS);
            };

            // Tick images react to touch rather than click; HandleTouchEvent opens the document
            // only on the down action.
            _docCheckImageFIN.Touch += (sender, e) =>
            {
                HandleTouchEvent(e, CmdACDocType.TW22K207, _docCheckImageFIN);
            };
            _docCheckImageFID.Touch += (sender, e) =>
            {
                HandleTouchEvent(e, CmdACDocType.TW22K206, _docCheckImageFID);
            };
            _docCheckImageCG.Touch += (sender, e) =>
            {
                HandleTouchEvent(e, CmdACDocType.TW081, _docCheckImageCG);
            };
            _docCheckImageINFO.Touch += (sender, e) =>
            {
                HandleTouchEvent(e, CmdACDocType.TW22K185, _docCheckImageINFO);
            };
            _docCheckImageGDPR.Touch += (sender, e) =>
            {
                HandleTouchEvent(e, CmdACDocType.TW22K172, _docCheckImageGDPR);
            };
            _docCheckImageRS.Touch += (sender, e) =>
            {
                HandleTouchEvent(e, CmdACDocType.TW1002, _docCheckImageRS);
            };

            _checkBoxAgreementIv.Click += (sender, e) => { AgreementsClick(); };
            _continueButton.Click += (sender, e) => { ViewModel.NavigateNext(); };
            _scrollView.ScrollChange += (sender, args) => ScrollViewScrollChange(sender, args);

            // Subscribed only when the scroll view has no height yet, i.e. before its first
            // layout. The handler is never removed, so it recomputes on every later layout pass.
            if (_scrollView.Height == 0)
            {
                _rootView.ViewTreeObserver.GlobalLayout += ViewTreeObserver_GlobalLayout;
            }
        }

        public void ScrollViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // Elevation 10 on the header while content is scrolled away from the top, 0 at the
            // top.
            _header.Elevation = _scrollView.CanScrollVertically(SCROLL_DIRECTION_UP)
                ? 10
                : 0;
        }

        void AgreementsClick()
        {
            // Three cases. Not yet agreed and all read: shake the checkbox and apply the checked
            // state. Not yet agreed with some unread: shake the description only. Already agreed:
            // show the unchecked image and disable Continue.
            if (!ViewModel.UserAgreementRead)
            {
                if (ViewModel.AllDocumentsRead())
                {
                    _checkBoxAgreementIv.StartAnimation(AnimationUtils.LoadAnimation(_act, Resource.Animation.shake_y));
                    SetReadCheckBox();
                }
                else
                {
                    _descriptionTv.StartAnimation(AnimationUtils.LoadAnimation(_act, Resource.Animation.shake_x));
                }
            }
            else
            {
                _checkBoxAgreementIv.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_agreement_checkbox));
                _continueButton.Alpha = 0.4f;
                _continueButton.Enabled = false;
            }

            // Trace: false with all read becomes true; false with any unread stays false; true
            // becomes false. The result is then sent through SetUserAgreementAsync, which is not
            // awaited.
            ViewModel.UserAgreementRead = !ViewModel.UserAgreementRead && ViewModel.AllDocumentsRead();
            ViewModel.SetUserAgreementAsync();
        }

        void VerifyDocRead()
        {
            // Only read documents get the checked tick; an unread one keeps whatever image it
            // already shows, since nothing here resets it.
            if (ViewModel.IsPDFRead(CmdACDocType.TW22K207))
            {
                _docCheckImageFIN.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_checkbox_agreement));
            }
            if (ViewModel.IsPDFRead(CmdACDocType.TW22K206))
            {
                _docCheckImageFID.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_checkbox_agreement));
            }
            if (ViewModel.IsPDFRead(CmdACDocType.TW22K185))
            {
                _docCheckImageINFO.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_checkbox_agreement));
            }
            if (ViewModel.IsPDFRead(CmdACDocType.TW081))
            {
                _docCheckImageCG.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_checkbox_agreement));
            }
            if (ViewModel.IsPDFRead(CmdACDocType.TW22K172))
            {
                _docCheckImageGDPR.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_checkbox_agreement));
            }
            if (ViewModel.IsPDFRead(CmdACDocType.TW1002))
            {
                _docCheckImageRS.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_checkbox_agreement));
            }

            // Restores the checked agreement and an enabled Continue when the view is rebuilt
            // after agreeing.
            if (ViewModel.UserAgreementRead)
            {
                SetReadCheckBox();
            }
        }

        void SetReadCheckBox()
        {
            // Applies the full agreed state: checked image, full alpha on the checkbox, label and
            // button, and the button enabled with its main background.
            _checkBoxAgreementIv.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_checkbox_agreement_checked));
            _checkBoxAgreementIv.Alpha = 1f;
            _documentationAgreementTv.Alpha = 1f;
            _continueButton.Alpha = 1f;
            _continueButton.Enabled = true;
            _continueButton.Clickable = true;
            _continueButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(_act, Resource.Drawable.cmd_main_btn);
        }

        /// <summary>
        /// Any view-model property change refreshes the ticks; UpdateContent is empty, so
        /// VerifyDocRead is what has effect.
        /// </summary>
        public override void ViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateContent();
            VerifyDocRead();
        }

        public override void UpdateContent()
        {
            //Don't do anything. It is called MainViewModel PropertyChanged everytime.
        }

        void DocumentOnClick(CmdACDocType docType, ImageView view)
        {
            // Not awaited; the row's tick image is not changed here but by VerifyDocRead on resume
            // or on a property change.
            ViewModel.GoToDocumentAsync(docType);
            ViewModel.IsPDFRead(docType);
        }

        void HandleTouchEvent(View.TouchEventArgs e, CmdACDocType docType, ImageView view)
        {
            // Acting only on the down action opens the document once per touch instead of again on
            // move or up events.
            if (e.Event.Action == MotionEventActions.Down)
            {
                DocumentOnClick(docType, view);
            }
        }
    }
}
