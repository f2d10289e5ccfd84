/*
 * Handles the final SMS step of account opening. On first load it asks the server, for the cached
 * process id, to send an authentication code, and it goes to the error screen if no challenge
 * comes back. When the user submits a six-character code, NavigateNextAsync sends it to open the
 * account, then waits on the process status, fetches the new account and caches its number, IBAN
 * and subscription id before showing the welcome screen. Each failure hides the processing
 * indicator, and most also report a handled analytics error, before routing to an error screen or
 * alert.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.Results;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;
using AlriTo.Core.Utils;
using MelraTia.Core.Application;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.ACTextInput
{
    public class CmdACSMSCodeViewModel : CmdBaseAccountCreationViewModel
    {
        /// <summary>
        /// This is the error code the open-account call returns for a wrong SMS code. It is the
        /// only error code handled here, and it keeps the user on this screen instead of leaving
        /// the flow.
        /// </summary>
        const string ERROR_SMS_CODE = "Error_Chl_InvalidSMS";

        public override string AnalyticsScreenName => AnalyticsEvents.CmdSmsCodeNav;

        /// <summary>
        /// Holds the SMS code typed by the user, not an account password: IsValid requires exactly
        /// six characters, and NavigateNextAsync sends it to the server.
        /// </summary>
        public string Password;

        public string SubtitleText => LanguageService["Message_cmd_smscode_title", "!INSIRA O CÓDIGO ENVIADO!", TextResource.MESSAGE].ToUpper();
        public string CancelText => LanguageService["Controls_Button_cmd_cancel", "!CANCELAR!", TextResource.CONTROLS].ToUpper();
        public string CmdCAOnlinePasswordInfoText => LanguageService["Message_cmd_smscode_info", "!Insira o código que recebeu através de mensagem no seu telemóvel, para completar esta operação!", TextResource.MESSAGE];
        public string CmdCAOnlinePasswordButtonText => LanguageService["Controls_cmd_smscode_buttontext", "!Confirmar!", TextResource.CONTROLS].ToUpper();
        public string CmdCAOnlinePasswordOptionButtonText => LanguageService["Controls_cmd_smscode_optionbuttontext", "!Receber novo código por sms!", TextResource.CONTROLS].ToUpper();
        public string CmdCAOnlineInfoText => LanguageService["Message_cmd_smscode_info1", "!Ao confirmar, contratará, através da sua assinatura electrónica (CMD), a abertura de conta DO junto do ALROREN e aderirá ao cartão de débito virtual ALROREN, nos termos da documentação pré-contratual que visualizou.!", TextResource.MESSAGE];

        public async override Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            Title = LanguageService["Message_Label_cmd_general_maintitle_bold", "!Abertura de conta!", TextResource.MESSAGE];
            // Sending the code on load means the challenge exists before the user can submit; a
            // failure here navigates away before code entry is used.
            await RequestAuthenticationCodeAsync();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacsmscode");
            base.ViewWillAppear();
        }

        public async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            OpenClientAccountMobileResult openAccountResult = await OpenClientAccountMobileService.Invoke(Password);
            // A null result means the call itself failed, and the flow ends at the generic error
            // screen.
            if (openAccountResult == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnspecifiedError();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSmsCodeNav, AnalyticsEvents.CmdOpenAccountError));
                return;
            }
            // A wrong code shows an alert and returns without navigating, so the user can correct
            // the code and submit again.
            if (string.Compare(openAccountResult.ErrorCode, ERROR_SMS_CODE) == 0)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                ShowError();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSmsCodeNav, AnalyticsEvents.CmdOpenAccountError));
                return;
            }

            // Account opening is confirmed by polling the process status rather than by the
            // open-account result; the returned int is compared against
            // CmdProcessInfoHelper.Status values.
            var status = await CmdProcessInfoHelper.TryGetStatusIterative(10);

            if (status == (int)CmdProcessInfoHelper.Status.ProcessUnderAnalysis)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSmsCodeNav, AnalyticsEvents.CmdProcessUnderAnalysisStatus));
                NavigationService.GoToCmdProcessUnderAnalysisError();
                return;
            }

            // Outside the Development environment, any status other than AccOpeningDone ends the
            // flow. In Development the flow goes on to fetch the account whatever the status,
            // apart from the under-analysis case handled above.
            if (status != (int)CmdProcessInfoHelper.Status.AccOpeningDone && AlriTo.Core.Utils.Environment.Type != AlriTo.Core.Utils.EnvironmentType.Development)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSmsCodeNav, AnalyticsEvents.CmdInvalidStatus));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            var accountResult = await OpeningAccountService.Invoke();
            // A missing account goes to the unavailable screen, and no analytics error is reported
            // on this path.
            if (accountResult == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnavailableError();
                return;
            }

            // These values are written only after every earlier check has passed, just before the
            // welcome screen.
            EvreTor.Instance.CmdCache.CustomerNumber = accountResult.Number;
            EvreTor.Instance.CmdCache.Iban = accountResult.Iban;
            EvreTor.Instance.CmdCache.SubscriptionId = accountResult.SubscriptionId;

            EvreTor.Instance.AlertsService.HideServiceProcessing();
            EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CmdACComplete, null);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdSmsCodeNav, AnalyticsEvents.CmdCompleteNav);
            NavigationService.GoToCmdWelcomeToCA();
        }

        public async Task RequestAuthenticationCodeAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            var processId = await EvreTor.Instance.CmdCache.GetProcessId();
            var request = new HttpRequests.Models.CMD.Requests.OpenClientAccountMobileRequest { ProcessId = processId };
            var result = await OpenClientAccountMobileService.Invoke(request);

            // The challenge list is only checked for presence; a missing or empty list counts as a
            // failure to send the code.
            if (result == null || result.ChallengeList == null || result.ChallengeList.Length == 0)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnspecifiedError();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSmsCodeNav, AnalyticsEvents.CmdOpenAccountError));
                return;
            }

            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        /// <summary>
        /// Exactly six characters are required; the content is not checked to be numeric.
        /// </summary>
        public bool IsValid() => !string.IsNullOrEmpty(Password) && Password.Length == 6;

        void ShowError() => EvreTor.Instance.AlertsService.ShowAlert(string.Empty, LanguageService["Message_cmd_smscode_invalid_info", "!Código Inválido. Por favor verifique e insira novamente!", TextResource.MESSAGE], LanguageService["Controls_Label_btnNeutral", "!OK!", TextResource.CONTROLS]);
    }
}
