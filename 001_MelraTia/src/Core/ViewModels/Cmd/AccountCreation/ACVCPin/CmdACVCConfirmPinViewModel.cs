/*
 * Second PIN step for the virtual card. The user retypes the PIN, and IsValid compares it with the
 * value that the set-PIN screen left in EvreTor.Instance.InputPin. A mismatch shows an alert and
 * returns false. NavigateNextAsync opens the SMS code screen once something has been typed, and
 * unlike the set-PIN step, this screen shows a back button.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using MelraTia.Core.ViewModels.UIComponents;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.ACVCPin
{
    public class CmdACVCConfirmPinViewModel : CmdACVCBasePinViewModel
    {
        public override string AnalyticsScreenName
        {
            get { return AnalyticsEvents.CmdConfirmPinNav; }
        }

        public override bool HasBackButton
        {
            get
            {
                return true;
            }
        }

        public override string SubtitleText
        {
            get
            {
                return LanguageService["Message_cmd_acvc_cp_subtitle", "!CONFIRME O SEU PIN PARA O Cartão virtual!", TextResource.MESSAGE].ToUpper();
            }
        }

        public override string CmdPINSubtitleText
        {
            get
            {
                return LanguageService["Message_Label_cmd_cp_subtitle", "!Confirme o PIN numérico de 4 algarismos para aceder ao!", TextResource.MESSAGE];
            }
        }

        public override string CmdPINButtonText
        {
            get
            {
                return LanguageService["Controls_Button_cmd_cp_title", "!CONFIRMAR PIN!", TextResource.CONTROLS].ToUpper();
            }
        }

        public CmdACVCConfirmPinViewModel()
        {
            // This screen builds its own standard PIN component, so the value typed here is
            // separate from the one entered on the set-PIN screen.
            PinComponent = CAUIComponentFactory.StandardPin();
        }


        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacvcconfirmpin");
            base.ViewWillAppear();
        }


        public override bool IsValid()
        {
            var storedPin = EvreTor.Instance.InputPin;
            // The ordinal compare needs an exact character-by-character match: a stored 1234 and a
            // typed 1234 match, while 1243 does not. Two null values also compare as equal.
            var correctPin = string.Compare(storedPin, PinComponent.InputValue, System.StringComparison.Ordinal) == 0;

            if (!correctPin)
            {
                string alertMessage = LanguageService["Message_cmd_cp_pinmismatch", "!O PIN introduzido não é válido. Por favor reintroduza o PIN.!", TextResource.MESSAGE];
                // The alert has an empty title, and false is returned after it is shown.
                EvreTor.Instance.AlertsService.ShowAlert(string.Empty, alertMessage);
            }

            return correctPin;
        }

        public override async Task NavigateNextAsync()
        {
            // Only checks that some value was typed; whether it matches the stored PIN is decided
            // by IsValid.
            if (!string.IsNullOrEmpty(PinComponent.InputValue))
            {
                NavigationService.GoToCmdACSMSCode();
            }

        }
    }
}
