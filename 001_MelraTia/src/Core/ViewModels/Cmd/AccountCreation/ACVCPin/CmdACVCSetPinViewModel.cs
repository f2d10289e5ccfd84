/*
 * First PIN step for the virtual card. The user chooses a PIN, and IsValid defers to the PIN
 * component's own check. NavigateNextAsync stores the typed value in EvreTor.Instance.InputPin and
 * then opens the confirm screen, which reads the value back for comparison. No back button is
 * offered on this step.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using MelraTia.Core.ViewModels.UIComponents;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.ACVCPin
{
    public class CmdACVCSetPinViewModel : CmdACVCBasePinViewModel
    {
        public override string AnalyticsScreenName
        {
            get { return AnalyticsEvents.CmdSetPinNav; }
        }

        public override bool HasBackButton
        {
            get
            {
                return false;
            }
        }

        public override string SubtitleText
        {
            get
            {
                return LanguageService["Message_cmd_acvc_sp_subtitle", "!DEFINA O SEU PIN PARA O Cartão virtual!", TextResource.MESSAGE].ToUpper();
            }
        }

        public override string CmdPINSubtitleText
        {
            get
            {
                return LanguageService["Message_cmd_sp_setpin_subtitle", "!Defina um PIN numérico de 4 algarismos para aceder ao!", TextResource.MESSAGE];
            }
        }

        public override string CmdPINButtonText
        {
            get
            {
                return LanguageService["Controls_cmd_sp_setpinbutton", "!DEFINIR PIN!", TextResource.CONTROLS].ToUpper();
            }
        }

        public CmdACVCSetPinViewModel()
        {
            PinComponent = CAUIComponentFactory.StandardPin();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacvcsetpin");
            base.ViewWillAppear();
        }

        public override async Task NavigateNextAsync()
        {
            // Must be stored before navigating, because CmdACVCConfirmPinViewModel.IsValid
            // compares the retyped PIN against InputPin.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            NavigationService.GoToCmdACVCConfirmPin();
        }

        /// <summary>
        /// The format rules are whatever VMUIComponentPIN.IsValidPIN enforces; without this
        /// override the base default would always return false.
        /// </summary>
        public override bool IsValid() => PinComponent.IsValidPIN();
    }
}
