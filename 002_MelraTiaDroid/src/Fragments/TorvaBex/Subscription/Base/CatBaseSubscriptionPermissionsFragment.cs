/*
 * Shows the subscription permissions step: two switches, one for changing the PIN and one for
 * photos, each with a label and an explanation, plus a confirm button. All texts come from the
 * view model once the views are found. Switch changes are written to ChangePinPermission and
 * PhotoPermission only when they come from a press on the switch, and the confirm button calls
 * GoToQRCode. The confirm button is this layout's own _permissionsConfirmButton rather than
 * ContinueButton.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;
using static Android.Widget.CompoundButton;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionPermissionsFragment<T> : BaseCatFragment<T>
        where T : CatBaseSubscriptionPermissionsViewModel, new()
    {
        private TextView _permissionsTitle,
                         _permissionsInfo,
                         _permissionsPin,
                         _permissionsPinText,
                         _permissionsPhoto,
                         _permissionsPhotoText;

        private Switch _permissionsPinSwitch,
                       _permissionsPhotoSwitch;

        private Button _permissionsConfirmButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // _rootView is set before the base call, with attachToRoot false so the container
            // attaches the view itself.
            _rootView = inflater.Inflate(Resource.Layout.fragment_cat_subscription_permissions, container, false) as ViewGroup;

            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _permissionsTitle = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_permissions_title);
            _permissionsInfo = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_permissions_info);
            _permissionsPin = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_permissions_pin);
            _permissionsPinSwitch = _rootView.FindViewById<Switch>(Resource.Id.fragment_cat_subscription_permissions_pin_onoff);
            _permissionsPinText = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_permissions_pin_text);
            _permissionsPhoto = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_permissions_photo);
            _permissionsPhotoSwitch = _rootView.FindViewById<Switch>(Resource.Id.fragment_cat_subscription_permissions_photo_onoff);
            _permissionsPhotoText = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_permissions_photo_text);
            _permissionsConfirmButton = _rootView.FindViewById<Button>(Resource.Id.fragment_cat_subscription_permissions_confirm_button);

            _permissionsTitle.Text = ViewModel.PermissionsTitle;
            _permissionsInfo.Text = ViewModel.PermissionsInfo;
            _permissionsPin.Text = ViewModel.PermissionsPin;
            _permissionsPinText.Text = ViewModel.PermissionsPinText;
            _permissionsPhoto.Text = ViewModel.PermissionsPhoto;
            _permissionsPhotoText.Text = ViewModel.PermissionsPhotoText;
            _permissionsConfirmButton.Text = ViewModel.PermissionsConfirmButtonText;

        }

        public override void OnResume()
        {
            base.OnResume();
            // UpdateContent is empty here, so resuming has no visible effect unless a derived
            // class overrides it.
            UpdateContent();
        }

        public override void BindClicks()
        {
            _permissionsPinSwitch.CheckedChange += CatSubscriptionPermissionsPinSwitchCheckedChange;
            _permissionsPhotoSwitch.CheckedChange += CatSubscriptionPermissionsPhotoSwitchCheckedChange;
            _permissionsConfirmButton.Click += (sender, args) => ViewModel.GoToQRCode();
        }

        private void CatSubscriptionPermissionsPinSwitchCheckedChange(object sender, CheckedChangeEventArgs e)
        {
            // Pressed is true only while the switch is being touched, so checked changes made
            // without a press, such as ones set from code, return early and never reach the view
            // model.
            if (!_permissionsPinSwitch.Pressed)
            {
                return;
            }

            // The switch is disabled while the view model property is assigned and re-enabled
            // right after, in the same call, so it takes no input during the assignment.
            _permissionsPinSwitch.Enabled = false;
            ViewModel.ChangePinPermission = e.IsChecked;
            _permissionsPinSwitch.Enabled = true;

        }

        private void CatSubscriptionPermissionsPhotoSwitchCheckedChange(object sender, CheckedChangeEventArgs e)
        {
            if (!_permissionsPhotoSwitch.Pressed)
            {
                return;
            }

            // Same press check and disable, assign, enable order as the PIN switch, writing
            // PhotoPermission instead.
            _permissionsPhotoSwitch.Enabled = false;
            ViewModel.PhotoPermission = e.IsChecked;
            _permissionsPhotoSwitch.Enabled = true;
        }

        public override void UpdateContent()
        {
        }
    }
}
