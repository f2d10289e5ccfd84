using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Helpers;
using Android.Net;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    /// <summary>
    /// Fragment CmdAC GDPR
    /// </summary>
    public class CmdACGDPRFragment : BaseCmdFragment<CmdACGDPRViewModel>
    {
        /// <summary>
        /// The activity.
        /// </summary>
        private CmdAccountCreationActivity _act;

        /// <summary>
        /// The switch3rd communication.
        /// </summary>
        private Switch _switchCACommunication, _switch3rdCommunication;

        /// <summary>
        /// The sub description.
        /// </summary>
        private TextView _subDescription;

        /// <summary>
        /// The user profession message.
        /// </summary>
        private TextView _CACommunicationMsg, _3rdCommunicationMsg;

        /// <summary>
        /// The user profession link.
        /// </summary>
        private TextView _informationLink;

        private string _urlLink;

        /// <summary>
        /// Used as the default scheme for privacy links given without http or https.
        /// </summary>
        private readonly string _https = "https://";

        /// <summary>
        /// Raises the create event.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = Activity as CmdAccountCreationActivity;
            // This screen has no text input, so the keyboard left open by earlier steps is hidden
            // on create and on resume.
            _act?.HideSoftInput();
        }

        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <returns>The create view.</returns>
        /// <param name="inflater">Inflater.</param>
        /// <param name="container">Container.</param>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_cmd_ac_gdpr, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }

        /// <summary>
        /// Raises the resume event.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Switch states are restored from the view model so they match stored consent after
            // the fragment resumes.
            ShowMarketingAgreements();
            _act?.HideSoftInput();
        }

        /// <summary>
        /// Defines the view components.
        /// </summary>
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _subDescription = _rootView.FindViewById<TextView>(Resource.Id.cmdAcGDPR_textView_subDescription);
            _switchCACommunication = _rootView.FindViewById<Switch>(Resource.Id.cmdAcGDPR_switch_CACommunication);
            _switch3rdCommunication = _rootView.FindViewById<Switch>(Resource.Id.cmdAcGDPR_switch_3rdCommunication);
            _CACommunicationMsg = _rootView.FindViewById<TextView>(Resource.Id.cmdAcGDPR_textView_CACommunicationMsg);
            _3rdCommunicationMsg = _rootView.FindViewById<TextView>(Resource.Id.cmdAcGDPR_textView_3rdCommunicationMsg);
            _informationLink = _rootView.FindViewById<TextView>(Resource.Id.cmdAcGDPR_textView_informationLink);
            _continueButton = _rootView.FindViewById<Button>(Resource.Id.cmdAcLoginInput_button_continue);

            _subDescription.Text = ViewModel.CmdGDPRInfoText;
            _informationLink.Text = ViewModel.CmdGDPRPrivacyInformationTextLink;
            // Setting PaintFlags this way replaces all the view's paint flags with just the
            // underline.
            _informationLink.PaintFlags = PaintFlags.UnderlineText;
            _continueButton.Text = ViewModel.CmdGDPRContinueButtonText;

            // Justification is applied before the text is set, and the two message views are
            // handled alike.
            HtmlHelper.JustifyText(_CACommunicationMsg);
            _CACommunicationMsg.Text = ViewModel.CmdGDPROwnMarketingText;

            HtmlHelper.JustifyText(_3rdCommunicationMsg);
            _3rdCommunicationMsg.Text = ViewModel.CmdGDPRThirdPartyMarketingText;

        }

        /// <summary>
        /// Binds the clicks.
        /// </summary>
        public override void BindClicks()
        {
            _continueButton.Click += (sender, e) => { ViewModel.NavigateNextAsync(); };

            _switchCACommunication.Click += (sender, args) =>
            {
                // Each click flips the stored flag rather than reading Checked, so the flag stays
                // in step with the switch only while ShowMarketingAgreements keeps the switches in sync
                // with the view model.
                ViewModel.OwnMarketingAgreed = !ViewModel.OwnMarketingAgreed;
            };

            _switch3rdCommunication.Click += (sender, args) =>
            {
                ViewModel.ThirdPartyMarketingAgreed = !ViewModel.ThirdPartyMarketingAgreed;
            };

            _urlLink = ViewModel.UrlLink;
            if (!_urlLink.StartsWith("http://") && !_urlLink.StartsWith(_https))
                _urlLink = _https + _urlLink;

            _informationLink.Click += (sender, e) =>
            {
                // The browser is not opened directly; the action is handed to the view model,
                // which opens the privacy alert and decides when to run it.
                ViewModel.TextClickAction = () =>
                {
                    var uri = Uri.Parse(_urlLink);
                    Intent intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                };
                ViewModel.OpenCmdPrivacyPolicyAlert();
            };
        }

        public override void UpdateContent()
        {
            ShowMarketingAgreements();
        }

        /// <summary>
        /// Sets the switches from the marketing agreements kept in the view model.
        /// </summary>
        public void ShowMarketingAgreements()
        {
            _switchCACommunication.Checked = ViewModel.OwnMarketingAgreed;
            _switch3rdCommunication.Checked = ViewModel.ThirdPartyMarketingAgreed;
        }

    }
}
