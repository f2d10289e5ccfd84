/*
 * Shows a teen's subscription details and forwards user actions to a view model. OnCreate sets the
 * layout; DefineViewComponents looks up the views, copies the view model's texts into them, gives
 * the view model two link-opening callbacks and then attaches handlers through SetupView.
 * UpdateContent copies the view model's PIN permission, photo permission and account-enabled flags
 * onto the three switches. Each switch handler acts only on a user touch, keeps that switch
 * disabled while its async view model update runs, and then enables it again.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using Xamarin.Essentials;
using Button = Android.Widget.Button;

namespace MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.Base
{
    /// <summary>
    /// Subclasses only supply the concrete view model type; the parameterless constructor
    /// constraint lets the base create it.
    /// </summary>
    public abstract class CatBaseSubscriptionManagementTeenDetailsActivity<T> : CatBaseActivity<T> where T : CatBaseSubscriptionManagementTeenDetailsViewModel, new()
    {
        private Button _toolbarBackButton;

        private Button _catContinueButton;

        /// <summary>
        /// Points at the same view as _catTeenProfileToolbarTitle, which is why the toolbar shows
        /// ViewModel.Title: SetupView writes that value after SubscriptionManagementTitle has been
        /// set.
        /// </summary>
        private AppCompatTextView _toolbarTitle;

        private Android.Widget.TextView _catTeensProfileName;
        private Android.Widget.TextView _catAppAccess;
        private Android.Widget.TextView _catTeenChangePinText;
        private Android.Widget.TextView _catSubscriptionPermissionsPhoto;
        private Android.Widget.TextView _catTeenPermissionsTitle;
        private Android.Widget.TextView _catSubscriptionPermissionsPin;
        private Android.Widget.TextView _catTeenProfileToolbarTitle;

        private Android.Widget.LinearLayout _catTeenChangePinContainer;

        private Android.Widget.Switch _catTeenChangePinPermissionsPinSwitch;
        private Android.Widget.Switch _catTeenChangePinPermissionsPhotoSwitch;
        private Android.Widget.Switch _catAppAccessSwitch;

        private Android.Widget.TextView _conditionsTv;
        private Android.Widget.TextView _policyTv;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate because every FindViewById in
            // DefineViewComponents returns null until a content view exists; keep this order if
            // the base does the lookup while it is being created.
            SetContentView(Resource.Layout.cat_activity_teen_subscription_management_overwiew);
            base.OnCreate(savedInstanceState);
            // Uses the same slide-in-right pair as the forward PIN step transitions for the
            // opening animation of this screen.
            OverridePendingTransition(Resource.Animation.cat_y_i_animation_slide_in_right, Resource.Animation.cat_y_i_animation_slide_out_right);
            // AdjustResize shrinks the window when the soft keyboard appears instead of covering
            // part of the content.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

        public override void DefineViewComponents()
        {
            _catTeensProfileName = FindViewById<Android.Widget.TextView>(Resource.Id.cat_teen_subtitle);
            _catTeenChangePinText = FindViewById<Android.Widget.TextView>(Resource.Id.cat_teen_change_pin_txt);
            _catTeenChangePinContainer = FindViewById<Android.Widget.LinearLayout>(Resource.Id.cat_teen_pin_container);
            _catTeenPermissionsTitle = FindViewById<Android.Widget.TextView>(Resource.Id.cat_teen_subscription_permissions_title);
            _catSubscriptionPermissionsPin = FindViewById<Android.Widget.TextView>(Resource.Id.cat_teen_change_permissions_pin_txt);
            _catSubscriptionPermissionsPhoto = FindViewById<Android.Widget.TextView>(Resource.Id.cat_teen_change_permissions_photo_txt);
            _catAppAccess = FindViewById<Android.Widget.TextView>(Resource.Id.cat_teen_access_text);
            _catTeenProfileToolbarTitle = FindViewById<Android.Widget.TextView>(Resource.Id.cat_teen_profile_toolbar_title);
            _catTeenChangePinPermissionsPinSwitch = FindViewById<Android.Widget.Switch>(Resource.Id.cat_teen_change_permissions_pin_switch);
            _catTeenChangePinPermissionsPhotoSwitch = FindViewById<Android.Widget.Switch>(Resource.Id.cat_teen_change_permissions_photo_switch);
            _catAppAccessSwitch = FindViewById<Android.Widget.Switch>(Resource.Id.cat_teen_access_switch);
            _conditionsTv = FindViewById<Android.Widget.TextView>(Resource.Id.cat_general_conditions_tv);
            _policyTv = FindViewById<Android.Widget.TextView>(Resource.Id.cat_privacy_policy_tv);
            // The same view id was already used at cat_teen_profile_toolbar_title above, so both
            // fields refer to one text view and the last write wins.
            _toolbarTitle = FindViewById<AppCompatTextView>(Resource.Id.cat_teen_profile_toolbar_title);
            _toolbarBackButton = FindViewById<Button>(Resource.Id.cat_teen_profile_toolbar_back_button);
            // Despite its name this field holds the cancel-subscription button and receives the
            // CatCancelButton text.
            _catContinueButton = FindViewById<Button>(Resource.Id.cat_teen_subscription_cancel_button);

            _catTeensProfileName.Text = ViewModel.CatTeensProfileName;
            _catTeenChangePinText.Text = ViewModel.CatTeenChangePinText;
            _catTeenPermissionsTitle.Text = ViewModel.CatTeenPermissionsTitle;
            _catSubscriptionPermissionsPin.Text = ViewModel.CatSubscriptionPermissionsPin;
            _catSubscriptionPermissionsPhoto.Text = ViewModel.CatSubscriptionPermissionsPhoto;
            _catAppAccess.Text = ViewModel.CatAppAccess;
            _catContinueButton.Text = ViewModel.CatCancelButton;
            _catTeenProfileToolbarTitle.Text = ViewModel.SubscriptionManagementTitle;
            _conditionsTv.Text = ViewModel.CatGeneralConditionButton;
            _policyTv.Text = ViewModel.CatPrivacyPolicyButton;

            // The view model is given delegates instead of opening URLs itself; they capture this
            // activity, so the view model can start the browser intent later, for example after
            // the conditions or policy alert is confirmed.
            ViewModel.GeneralConditionAction = OpenConditionsURL;
            ViewModel.PrivacyPolicyAction = OpenPolicyURL;

            // Runs once for each DefineViewComponents call, and every call adds one more
            // subscription to each event.
            SetupView();
        }

        public override void UpdateContent()
        {
            // Setting Checked raises CheckedChange, but the handlers below ignore it because the
            // switch is not pressed, so a refresh here sends no update back to the view model.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _catTeenChangePinPermissionsPinSwitch.Checked = ViewModel.ChangePinPermission;
                _catTeenChangePinPermissionsPhotoSwitch.Checked = ViewModel.ChangePhotoPermission;
                _catAppAccessSwitch.Checked = ViewModel.AccountEnabled;
            });
        }

        private void SetupView()
        {
            // This overwrites the SubscriptionManagementTitle set earlier, because _toolbarTitle
            // and _catTeenProfileToolbarTitle are the same view.
            _toolbarTitle.Text = ViewModel.Title;

            _toolbarBackButton.Click += (sender, args) => ViewModel.NavigateBack();

            // The async lambda is awaited only within the handler; the click returns right away
            // while GoToChangePin continues.
            _catTeenChangePinContainer.Click += async (sender, args) => await ViewModel.GoToChangePin();

            _catTeenChangePinPermissionsPinSwitch.CheckedChange += CatSubscriptionPermissionsPinSwitchCheckedChange;

            _catTeenChangePinPermissionsPhotoSwitch.CheckedChange += CatSubscriptionPermissionsPhotoSwitchCheckedChangeAsync;

            _catAppAccessSwitch.CheckedChange += CatAppAccessSwitchCheckedChangeAsync;

            // The button labelled with CatCancelButton starts the cancellation flow instead of
            // continuing.
            _catContinueButton.Click += (sender, args) => ViewModel.GoToCancelSubscription();

            _policyTv.Click += PolicyTvClick;

            _conditionsTv.Click += ConditionsTvClick;
        }

        /// <summary>
        /// The click only asks the view model to show an alert; opening the URL, if it happens,
        /// goes through OpenConditionsURL, which the view model receives as GeneralConditionAction.
        /// </summary>
        private void ConditionsTvClick(object sender, EventArgs e)
        {
            ViewModel.OpenGeneralConditionsAlert();
        }

        private void PolicyTvClick(object sender, EventArgs e)
        {
            ViewModel.OpenPrivacyPolicyAlert();
        }

        /// <summary>
        /// Opens CatPrivacyPolicyLink with an ACTION_VIEW intent, which Android gives to whichever
        /// installed app handles that URI; if none does, StartActivity throws
        /// ActivityNotFoundException.
        /// </summary>
        private void OpenPolicyURL()
        {
            StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView,
                Android.Net.Uri.Parse(ViewModel.CatPrivacyPolicyLink)));
        }

        /// <summary>
        /// Works like OpenPolicyURL but opens CatGeneralConditionLink; the view model calls it
        /// through GeneralConditionAction.
        /// </summary>
        private void OpenConditionsURL()
        {
            StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView,
                Android.Net.Uri.Parse(ViewModel.CatGeneralConditionLink)));
        }

        /// <summary>
        /// Sends the new account state to the view model. For example, if the user turns the switch
        /// on, e.IsChecked is true and UpdateAccountStateAsync(true) runs.
        /// </summary>
        private async void CatAppAccessSwitchCheckedChangeAsync(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            // The switch is pressed only during a user touch, so changes made by UpdateContent
            // setting Checked return here and are not sent back to the view model.
            if (!_catAppAccessSwitch.Pressed)
                return;

            // Disabling the switch until the update finishes prevents a second toggle from
            // starting an overlapping update.
            _catAppAccessSwitch.Enabled = false;

            await ViewModel.UpdateAccountStateAsync(e.IsChecked);

            _catAppAccessSwitch.Enabled = true;
        }

        /// <summary>
        /// Follows the same pattern as the account switch: it acts only on a touch, stays disabled
        /// during UpdateChangePhotoPermissionsAsync and is enabled again once that completes.
        /// </summary>
        private async void CatSubscriptionPermissionsPhotoSwitchCheckedChangeAsync(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            if (!_catTeenChangePinPermissionsPhotoSwitch.Pressed)
                return;

            _catTeenChangePinPermissionsPhotoSwitch.Enabled = false;

            await ViewModel.UpdateChangePhotoPermissionsAsync(e.IsChecked);

            _catTeenChangePinPermissionsPhotoSwitch.Enabled = true;
        }

        /// <summary>
        /// Follows the same pattern for the PIN permission: the switch is ignored unless pressed
        /// and stays disabled while UpdateChangePinPermissions receives the new checked state.
        /// </summary>
        private async void CatSubscriptionPermissionsPinSwitchCheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            if (!_catTeenChangePinPermissionsPinSwitch.Pressed)
                return;

            _catTeenChangePinPermissionsPinSwitch.Enabled = false;

            await ViewModel.UpdateChangePinPermissions(e.IsChecked);

            _catTeenChangePinPermissionsPinSwitch.Enabled = true;
        }
    }
}
