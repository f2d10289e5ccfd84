/*
 * Shows two consent switches, one for own communications and one for third-party ones, with texts
 * taken from the view model. The switches stay invisible until the view model raises
 * UpdateViewEvent and reports its service call completed; UpdateContent then copies both
 * permission states in and reveals them. A tap on either switch asks the view model to update that
 * permission type, and the information link opens the privacy policy alert through the view model.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Dashboard;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments
{
    public class ChangeGDPRPermissionsFragment : BaseFragment<ChangeGDPRPermissionsViewModel>
    {
        private View _rootView;

        //Switches
        private Switch _switchCACommunication;
        private Switch _switch3rdCommunication;

        private TextView _CACommunicationMsg;
        private TextView _3rdCommunicationMsg;
        private TextView _informationLink;
        private TextView _consentTitle;

        private TextView _privacyPolicySubTitle;

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.change_gdpr_permissions_layout, container, false);

            _privacyPolicySubTitle = _rootView.FindViewById<TextView>(Resource.Id.privacyPolicy_Subtitle);
            _privacyPolicySubTitle.Text = ViewModel.Subtitle1Text;
            _consentTitle = _rootView.FindViewById<TextView>(Resource.Id.consetement_Subtitle);
            _consentTitle.Text = ViewModel.Subtitle2Text;

            _switchCACommunication = _rootView.FindViewById<Switch>(Resource.Id.switch_car_communications);
            _switch3rdCommunication = _rootView.FindViewById<Switch>(Resource.Id.switch_partners_communications);

            _CACommunicationMsg = _rootView.FindViewById<TextView>(Resource.Id.CACommunication_Message);
            HtmlHelper.JustifyText(_CACommunicationMsg);
            _CACommunicationMsg.Text = ViewModel.OwnPermissionText;

            _3rdCommunicationMsg = _rootView.FindViewById<TextView>(Resource.Id.thirdCommunication_Message);
            HtmlHelper.JustifyText(_3rdCommunicationMsg);
            _3rdCommunicationMsg.Text = ViewModel.ThirdPartyPermissionText;
            _informationLink = _rootView.FindViewById<TextView>(Resource.Id.infomation_Link);
            _informationLink.Text = ViewModel.ButtonText;
            // Assigning the flags replaces any existing paint flags with underline only.
            _informationLink.PaintFlags = PaintFlags.UnderlineText;
            // The view model calls this action to open UrlLink in whichever activity handles a
            // view intent for that address.
            ViewModel.TextClickAction = () =>
                {
                    StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(ViewModel.UrlLink)));
                };

            // Click fires on a user tap, not when UpdateContent sets Checked, so refreshing the
            // switches does not call back into the view model.
            _switchCACommunication.Click += async (sender, e) =>
                 {
                     await this.ViewModel.UpdatePermissionStateForAsync(GDPRPermissionType.Own);
                 };


            _switch3rdCommunication.Click += async (sender, e) =>
                {
                    await this.ViewModel.UpdatePermissionStateForAsync(GDPRPermissionType.ThirdParty);
                };

            _informationLink.Click += (sender, e) =>
                {
                    this.ViewModel.OpenPrivacyPolicyAlert();
                };

            ViewModel.UpdateViewEvent += UpdateViewEvent_Method;

            // Hidden until UpdateContent runs with completed data, so default unchecked states are
            // not shown before the real ones are known.
            _switch3rdCommunication.Visibility = ViewStates.Invisible;
            _switchCACommunication.Visibility = ViewStates.Invisible;

            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // BugFraud runs only while the fragment is resumed; OnPause stops it.
            BugFraudHelper.StartBugFraud(Activity);
        }

        public override void OnPause()
        {
            base.OnPause();
            BugFraudHelper.BugFraudSdk.Stop();
        }

        private void UpdateViewEvent_Method()
        {
            // The switches must be changed on the UI thread, so the update is posted there; with
            // no attached activity nothing happens.
            Activity?.RunOnUiThread(() =>
            {
                UpdateContent();
            });
        }

        public override void UpdateContent()
        {
            // Before the service call completes, the switches keep their hidden default state.
            if (!ViewModel.ServiceCallCompleted)
            {
                return;
            }

            _switchCACommunication.Checked = ViewModel.OwnPermissionState;
            _switch3rdCommunication.Checked = ViewModel.ThirdPartyPermissionState;

            // Skips the toggle animation so the loaded state appears at once.
            _switchCACommunication.JumpDrawablesToCurrentState();
            _switch3rdCommunication.JumpDrawablesToCurrentState();

            _switchCACommunication.Visibility = ViewStates.Visible;
            _switch3rdCommunication.Visibility = ViewStates.Visible;
        }

        public override void DefineViewComponents()
        {
        }

        public override void BindClicks()
        {
        }
    }
}
