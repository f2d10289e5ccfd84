/*
 * Generic base for the card-wallet error screens, so each concrete screen only names its view
 * model type and inherits layout, texts and navigation.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.CardWallet;

namespace MelraTia.Droid.Activities.CardWallet.Base
{
    /// <summary>
    /// Error screen of the card-wallet flow: the message, the help line (a tap dials it) and the
    /// button that lets the view model decide where to go next.
    /// </summary>
    [Activity(Label = "CwBaseErrorActivity", Theme = "@style/CmdThemeNoActionBar")]
    public abstract class CwBaseErrorActivity<T> : BaseViewModelActivity<T> where T : CwBaseErrorViewModel, new()
    {
        TextView _message;
        Button _helpButton;
        Button _continueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate so the view lookups in DefineViewComponents
            // have a layout to search.
            SetContentView(Resource.Layout.cw_error_activity);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _message = FindViewById<TextView>(Resource.Id.cwErrorMessage);
            _helpButton = FindViewById<Button>(Resource.Id.cwErrorHelpButton);
            _continueButton = FindViewById<Button>(Resource.Id.cwErrorContinueButton);
        }

        public override void UpdateContent()
        {
            // The three parts are joined with single spaces; a null part becomes empty but keeps
            // its spaces, so "A", null, "B" shows "A  B".
            _message.Text = ViewModel.MessageText1 + " " + ViewModel.MessageText2 + " " + ViewModel.MessageText3;
            _helpButton.Text = ViewModel.HelpButtonText;
            _continueButton.Text = ViewModel.ContinueButtonText;
        }

        public override void BindClicks()
        {
            // The help button's own text and the view model's phone number go together to the
            // device service's call request.
            _helpButton.Click += (sender, args) => EvreTor.Instance.DeviceService.DoPhoneCall(ViewModel.HelpButtonText, ViewModel.PhoneNumber);
            _continueButton.Click += (sender, args) => ViewModel.NavigateNext();
        }

        public override void OnBackPressed()
        {
            // Back does what continue does, and the base back handling is not called, so the view
            // model alone decides where the error screen leads.
            ViewModel.NavigateNext();
        }
    }
}
