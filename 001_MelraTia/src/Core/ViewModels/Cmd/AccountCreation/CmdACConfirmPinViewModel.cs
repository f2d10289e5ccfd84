/*
 * Second PIN screen of account opening. It compares the typed PIN with the one the earlier step
 * stored on the shared EvreTor instance and, on a match, saves it on the server under the opening
 * process id. IsValid gates the flow and shows the mismatch alert itself, and NavigateNextAsync
 * takes for granted that this check has passed. A failed save reports a technical analytics error
 * and goes to the generic error page instead of moving on.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using MelraTia.Core.ViewModels.UIComponents;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    /// <summary>
    /// Account-opening step that repeats the PIN chosen on the set step and saves it on the
    /// opening process.
    /// </summary>
    public class CmdACConfirmPinViewModel : CmdACBasePinViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdConfirmPinNav;

        public override string CmdPINSubtitleText => LanguageService["Message_Label_cmd_cp_subtitle", "!Confirme o PIN numérico de 4 algarismos para aceder ao!", TextResource.MESSAGE];

        public override string CmdPINButtonText => LanguageService["Controls_Button_cmd_cp_title", "!CONFIRMAR PIN!", TextResource.CONTROLS].ToUpper();

        public CmdACConfirmPinViewModel()
        {
            PinComponent = CAUIComponentFactory.StandardPin();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacconfirmpin");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Valid when it is the PIN of the set step; a different one is reported to the user.
        /// </summary>
        public override bool IsValid()
        {
            // Both conditions must hold. A well-formed PIN that differs from the stored one, or a
            // matching value the component rejects, shows the alert and returns false.
            if (PinComponent.IsValidPIN() && PinComponent.InputValue == EvreTor.Instance.InputPin)
                return true;
            EvreTor.Instance.AlertsService.ShowAlert(string.Empty, LanguageService["Message_cmd_cp_pinmismatch", "!O PIN introduzido não é válido. Por favor reintroduza o PIN.!", TextResource.MESSAGE]);
            return false;
        }

        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            var request = new SaveOpeningPinRequest
            {
                ProcessId = await EvreTor.Instance.CmdCache.GetProcessId(),
                MobilePin = PinComponent.InputValue
            };
            var saved = await SaveOpeningPinService.Invoke(request);
            // The indicator is hidden as soon as the save returns, before the branch, so it is
            // cleared on both the error path and the success path.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            if (!saved)
            {
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdConfirmPinNav, AnalyticsEvents.CmdUnspecifiedError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            // The analytics event names the set-password screen as the target, while the actual
            // page is picked by the navigation service's next-page call.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdConfirmPinNav, AnalyticsEvents.CmdSetPasswordNav);
            NavigationService.GoToCmdAccountCreationNextPage();
        }
    }
}
