/*
 * Second step of a password pair. It checks that the typed password has at least 12 characters and
 * equals the one stored in EvreTor.Instance.InputPin by the set-password screen, then saves it to
 * the server under the cached process id. On success the password is kept in
 * CmdCache.InputPassword, which the set-password screen reads back when it is built again, and the
 * flow moves to the next account-creation page. A failed save goes to the generic error screen.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.ACTextInput
{
    public class CmdACConfirmPasswordViewModel : CmdACBaseTextInputViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdConfirmPasswordNav;

        public override string CmdCAOnlinePasswordInfoText => LanguageService["Message_cmd_cpw_info", "!Confirme a password numérica de 12 algarismos para autorizar transacções nos canais!", TextResource.MESSAGE];
        public override string CmdCAOnlinePasswordButtonText => LanguageService["Controls_cmd_cpw_buttontext", "!CONFIRMAR PASSWORD!", TextResource.CONTROLS].ToUpper();
        public override string CmdCAOnlinePasswordOptionButtonText => string.Empty;
        public override bool HasOption => false;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacconfirmpassword");
            base.ViewWillAppear();
        }

        public override bool IsValid()
        {
            // An entry that is empty or too short fails quietly with no alert, so the user can
            // keep typing; only a complete entry that differs from InputPin raises the mismatch
            // alert.
            if (string.IsNullOrEmpty(Password) || Password.Length < 12) return false;

            if (string.Compare(EvreTor.Instance.InputPin, Password) != 0)
            {
                ShowError();
                return false;
            }

            return true;
        }

        public override async Task NavigateNextAsync()
        {
            // The processing indicator is hidden again on both the failure and success paths
            // before any navigation.
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            var request = new SaveOpeningPasswordRequest
            {
                ProcessId = await EvreTor.Instance.CmdCache.GetProcessId(),
                MobilePWD = Password
            };

            if (!await SaveOpeningPasswordService.Invoke(request))
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdConfirmPasswordNav, AnalyticsEvents.CmdUnspecifiedError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            // This is written only after the server accepts the password, so a failed save leaves
            // the earlier cached value in place.
            EvreTor.Instance.CmdCache.InputPassword = request.MobilePWD;
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdConfirmPasswordNav, AnalyticsEvents.CmdDocsNav);
            NavigationService.GoToCmdAccountCreationNextPage();
        }

        void ShowError() => EvreTor.Instance.AlertsService.ShowAlert(string.Empty, LanguageService["Message_cmd_cpw_pwmismatch", "!A password introduzida não é válida. Por favor reintroduza a password.!", TextResource.MESSAGE], LanguageService["Controls_Label_btnNeutral", "!OK!", TextResource.CONTROLS]);
    }
}
