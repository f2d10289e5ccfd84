/*
 * Base for four-digit pin screens in the virtual card request flow, shared by subclasses through
 * the view model type T. OnCreate sets the layout and calls DefineViewComponents, which finds the
 * header and pin views and fills the titles from the view model. On each start, a
 * PasswordBuilderHelper is given the four fields, their container and NavigateNext as a callback.
 * The fields are then cleared and the keyboard is forced open on the first one. NavigateNext
 * copies each field's text into ViewModel.PinComponent, hides the keyboard, navigates and then
 * clears the fields.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.CardWallet;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities.Cmd.VirtualCardRequest
{
    [Activity(Label = "CmdVCRBasePinActivity", Theme = "@style/CmdThemeNoActionBar")]
    public abstract class CmdVCRBasePinActivity<T> : CmdVCRBasePinVMActivity<T> where T : CwBasePinViewModel, new()
    {
        /// <summary>
        /// Created once in DefinePinPositionEvents and kept across restarts.
        /// </summary>
        PasswordBuilderHelper _passwordBuilderHelper;

        //ActionBar components
        ImageButton _backBtn;
        TextView _actionBarTitle;

        //Content components
        TextView _titleLabel;
        TextView _subtitleLabel;
        TextView _pinText;
        EditText _pin1;
        EditText _pin2;
        EditText _pin3;
        EditText _pin4;
        RelativeLayout _pinContainer;

        #region BaseActivity implementation

        protected override void OnCreate(Bundle savedBasePinInstanceState)
        {
            SetContentView(Resource.Layout.cmd_vcr_base_pinpassword_activity);
            base.OnCreate(savedBasePinInstanceState);
            OverridePendingTransition(Resource.Animation.animate_scale_in, Resource.Animation.animate_slide_left_exit);
            // DefineViewComponents is not an override here, so it is called directly after the
            // layout is set.
            DefineViewComponents();
        }

        public void DefineViewComponents()
        {
            _backBtn = FindViewById<ImageButton>(Resource.Id.backBtn);
            _actionBarTitle = FindViewById<TextView>(Resource.Id.actionBarTitle);

            _titleLabel = FindViewById<TextView>(Resource.Id.titleLabel);
            _subtitleLabel = FindViewById<TextView>(Resource.Id.subtitleLabel);
            _pinText = FindViewById<TextView>(Resource.Id.pinText);
            _pin1 = FindViewById<EditText>(Resource.Id.pin1);
            _pin2 = FindViewById<EditText>(Resource.Id.pin2);
            _pin3 = FindViewById<EditText>(Resource.Id.pin3);
            _pin4 = FindViewById<EditText>(Resource.Id.pin4);
            _pinContainer = FindViewById<RelativeLayout>(Resource.Id.pinContainer);

            SetupView();
        }

        #endregion

        #region Private methods

        void SetupView()
        {
            _actionBarTitle.Text = ViewModel.Title;
            _titleLabel.Text = ViewModel.SubtitleText;
            // Append adds to any text already in the view. The description and the bold part are
            // joined by one space, so "A" and "B" give "A B" with B in bold.
            _subtitleLabel.Append(ViewModel.DescriptionText + " ");
            _subtitleLabel.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.DescriptionBoldText));
            _pinText.Text = ViewModel.PlaceholderText;

            _backBtn.Click += (object sender, EventArgs e) => ViewModel.NavigateBack();
        }

        #endregion

        /// <summary>
        /// The helper is built on the first start only (another would add its handlers to the same
        /// fields again); every start shows four empty fields with focus on the first.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            DefinePinPositionEvents();
        }

        void DefinePinPositionEvents()
        {
            EditText[] pinTextFields = { _pin1, _pin2, _pin3, _pin4 };
            // The fields are passed in pin order, and NavigateNext is the helper's callback.
            _passwordBuilderHelper = _passwordBuilderHelper ?? new PasswordBuilderHelper(pinTextFields, this, _pinContainer, () => NavigateNext(), false);
            _passwordBuilderHelper.ClearInputAndSetFocusOnFirstPosition();
            // StateVisible asks the window to show the keyboard, and the forced ShowSoftInput on
            // the first field opens it even without a user tap.
            Window.SetSoftInputMode(SoftInput.StateVisible);
            (GetSystemService(InputMethodService) as InputMethodManager).ShowSoftInput(_pin1,ShowFlags.Forced);
        }

        void NavigateNext()
        {
            // The digits are copied before navigating, so clearing the fields afterwards does not
            // lose them.
            ViewModel.PinComponent.Pin1.InputValue = _pin1.Text;
            ViewModel.PinComponent.Pin2.InputValue = _pin2.Text;
            ViewModel.PinComponent.Pin3.InputValue = _pin3.Text;
            ViewModel.PinComponent.Pin4.InputValue = _pin4.Text;

            HideKeyboardForEditText(this, _pin1);
            HideKeyboardForEditText(this, _pin2);
            HideKeyboardForEditText(this, _pin3);
            HideKeyboardForEditText(this, _pin4);

            ViewModel.NavigateNext();
            _passwordBuilderHelper.ClearInputs();
        }
    }
}
