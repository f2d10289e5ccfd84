/*
 * Shows the PIN-change completion message as a plain part followed by a bold part, then calls
 * GoBackToApManagement on the view model at the end of OnCreate, right after DefineViewComponents
 * fills the message.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.CardWallet;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd.ACVCPin
{
    [Activity(Label = "CmdVCChangePinCompleteActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdVCChangePinCompleteActivity : BaseViewModelActivity<CwPinChangeCompleteViewModel>
    {
        private TextView _PinSuccessTv;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so the views exist before the base class
            // runs and before the lookups in DefineViewComponents.
            SetContentView(Resource.Layout.activity_pin_change_complete);
            base.OnCreate(savedInstanceState);
            this.OverridePendingTransition(Resource.Animation.pull_in_from_right, Resource.Animation.no_animation);
            DefineViewComponents();
            ViewModel.GoBackToApManagement();
        }

        public override void DefineViewComponents()
        {
            _PinSuccessTv = FindViewById<TextView>(Resource.Id.change_pin_complete_tv_message);

            _PinSuccessTv.Text = ViewModel.MessageText;

            // The bold part follows the plain text after one space: MessageText "PIN changed" with
            // MessageBoldText "successfully" reads "PIN changed successfully", with the last word
            // in bold.
            _PinSuccessTv.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.MessageBoldText));
        }

        public override void UpdateContent()
        {
        }

        public override void BindClicks()
        {

        }
    }
}
