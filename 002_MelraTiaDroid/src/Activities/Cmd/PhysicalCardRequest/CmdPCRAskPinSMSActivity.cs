/*
 * Collects an SMS code for a physical card request and passes it to the view model on every edit.
 * After each change, the continue button's enabled state and opacity follow ViewModel.IsValid. The
 * ask-new link asks the view model for a fresh code, and a tap on the bottom layout closes the
 * keyboard. DefineViewComponents looks up the views, then wires the clicks before filling the
 * labels.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRAskPinSMSActivity")]
    public class CmdPCRAskPinSMSActivity : CmdBaseActivity<CmdPCRAskPinSMSViewModel>
    {
        AppCompatTextView _descriptionTv;
        TextView _askNewSMSCode;
        RelativeLayout _bottomLayout;
        EditText _editSMSText;
        Button _continueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetContentView(Resource.Layout.cmd_pcr_ask_sms_pin_activity);
            base.OnCreate(savedInstanceState);
            // The screen title comes from the view model, not from the Activity label attribute.
            Title = ViewModel.Title;
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            OverridePendingTransition(Resource.Animation.animate_scale_in, Resource.Animation.animate_slide_left_exit);
        }

        public override void DefineViewComponents()
        {
            _continueButton = FindViewById<Button>(Resource.Id.continueButton);
            _editSMSText = FindViewById<EditText>(Resource.Id.authPinEditText);
            _askNewSMSCode = FindViewById<TextView>(Resource.Id.askPinSMSnew);
            _descriptionTv = FindViewById<AppCompatTextView>(Resource.Id.askPinSubTitleTxtView);
            _bottomLayout = FindViewById<RelativeLayout>(Resource.Id.bottomLayout);

            BindClicks();
            SetupView();
        }

        public override void UpdateContent()
        {
        }

        public void BindClicks()
        {
            // The view model's async calls are started without being awaited, so the click
            // handlers return at once.
            _continueButton.Click += (object sender, EventArgs e) => ViewModel.NavigateNextAsync();
            _askNewSMSCode.Click += (object sender, EventArgs e) => ViewModel.RequestAuthenticationCodeAsync();
            _bottomLayout.Click += (object sender, EventArgs e) => HideKeyboardForEditText(this, _editSMSText);
        }

        void SetupView()
        {
            _continueButton.Text = ViewModel.ConfirmButtonLabel;
            _descriptionTv.Text = ViewModel.InsertPinLabel;
            _askNewSMSCode.Text = ViewModel.RequestNewTokenButtonLabel;
            _editSMSText.TextChanged += EditSMSTextChanged;
        }

        /// <summary>
        /// Runs on each text change with the full current text. For example, after a third digit is
        /// typed, the view model receives all three digits. A button that fails IsValid is shown at
        /// 40 percent opacity.
        /// </summary>
        void EditSMSTextChanged(object sender,Android.Text.TextChangedEventArgs e)
        {
            ViewModel.SMSCode = e.Text.ToString();
            _continueButton.Enabled = ViewModel.IsValid();
            _continueButton.Alpha = _continueButton.Enabled ?  1f : 0.4f;
        }
    }
}
