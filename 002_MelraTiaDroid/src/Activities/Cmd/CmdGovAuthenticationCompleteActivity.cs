/*
 * Shows a bold greeting with the user name, an approval message, an indication message and a
 * continue button whose texts all come from the view model; the button calls GoToCreateAccount.
 * View lookup and text setup both happen in DefineViewComponents, and UpdateContent is empty, so
 * the texts are read once and never refreshed.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdGovAuthenticationCompleteActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdGovAuthenticationCompleteActivity : CmdBaseActivity<CmdGovAuthenticationCompleteViewModel>
    {
        private TextView _userName;
        private TextView _aprovedMessage;
        private TextView _userIndication;
        private Button _continueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_cmd_govAuthentication_complete);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.FadeInAnimationQuick, Resource.Animation.FadeOutAnimationQuick);
        }

        public override void DefineViewComponents()
        {
            _userName = FindViewById<TextView>(Resource.Id.user_name);
            _aprovedMessage = FindViewById<TextView>(Resource.Id.cmd_aprovedMessage);
            _userIndication = FindViewById<TextView>(Resource.Id.user_indications_label);
            _continueButton = FindViewById<Button>(Resource.Id.cmd_continue);

            SetupView();
        }

        private void SetupView()
        {
            // Append adds to any text the layout already holds instead of replacing it; the
            // greeting label and the user name are joined by one space and the whole string is
            // made bold.
            _userName.Append(SpannableStringHelper.SetLabelAsBold($"{ViewModel.CmdGreetingsLabel} {ViewModel.CmdGovUserName}"));
            _aprovedMessage.Text = ViewModel.CmdGovAprovedMessage;
            _userIndication.Text = ViewModel.CmdGovUserIndicationsMessage1;
            _continueButton.Text = ViewModel.CmdGovAuthenticationContinueLabel;
            // The handler is added each time SetupView runs, which here is once per
            // DefineViewComponents call.
            _continueButton.Click += (sender, args) =>
            {
                ViewModel.GoToCreateAccount();
            };
        }

        /// <summary>
        /// Left empty because every text is set in SetupView.
        /// </summary>
        public override void UpdateContent()
        {
        }
    }
}
