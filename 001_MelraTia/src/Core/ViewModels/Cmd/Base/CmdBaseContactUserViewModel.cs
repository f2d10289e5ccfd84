/*
 * Collects a country code and a phone number, checks them locally, joins them and sends them to
 * the server with the current opening process id. The country code starts as DefaultIndicator, and
 * the view binds both fields. IsButtonEnabled enables the send button and also guards
 * SendContactAsync, so a call with bad input does nothing. A successful save records the operation
 * and returns to the ads screen, as cancelling does. A failed save goes to the generic error page.
 * Each concrete screen supplies the error and cancel texts.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.Base
{
    /// <summary>
    /// Base of the screens where a customer who could not finish opening the account leaves a
    /// phone number for the bank to call back: the number is saved on the opening process, with the
    /// customer's consent to be contacted.
    /// </summary>
    public abstract class CmdBaseContactUserViewModel : CmdBaseViewModel
    {
        public abstract string ErrorMessage { get; }
        public abstract string CancelContactTextButton { get; }

        public string NeedHelpTitle => LanguageService["Message_Label_cmd_Ask_User_Contact_Title", "!Precisa de ajuda?!", TextResource.MESSAGE];
        public string AskUserContactLabel => LanguageService["Message_Label_cmd_Ask_User_Contact_Label", "!Indique o seu número de telemóvel e entraremos em contacto consigo.!", TextResource.MESSAGE];
        public string ContactProcedureInformationLabel => LanguageService["Message_Label_cmd_Contact_Procedure_Information", "!Ao enviar o seu contacto autoriza o Banco Exemplo a contactá-lo para o ajudar a concluir a abertura de conta.!", TextResource.MESSAGE];
        public string CmdContactPrivacyInformationTextLink => LanguageService["Message_cmd_gdpr_privacy_information_link", "!Política de privacidade e protecção de dados do BE!", TextResource.MESSAGE];
        public string SendContactTextButton => LanguageService["Controls_cmd_Send_User_Contact", "!Enviar!", TextResource.CONTROLS].ToUpper();
        public string UrlLink => LanguageService["cmd_gdpr_privacy_information_link", "https://www.bancoexemplo.example/institucional/politica-privacidade-e-proteccao-dados", TextResource.CUSTOM_CONTENTS];

        public string DefaultIndicator => "+351";

        public string UserIndicator { get; set; }
        /// <summary>
        /// Null until the view sets it, and a null value fails the validity check.
        /// </summary>
        public string UserPhoneNumber { get; set; }

        public Action TextClickAction { get; set; }

        protected CmdBaseContactUserViewModel()
        {
            Title = LanguageService["Message_Label_cmd_general_maintitle_bold", "!Abertura de conta!", TextResource.MESSAGE];
            UserIndicator = DefaultIndicator;
        }

        /// <summary>
        /// A country code of "+" and 1 to 3 digits, and a number of 9 digits.
        /// </summary>
        public bool IsButtonEnabled() =>
            !string.IsNullOrEmpty(UserIndicator) && UserIndicator.StartsWith("+") && UserIndicator.Length >= 2 && UserIndicator.Length <= 4 && UserIndicator.Skip(1).All(char.IsDigit)
            && UserPhoneNumber != null && UserPhoneNumber.Length == 9 && UserPhoneNumber.All(char.IsDigit);

        public async Task SendContactAsync()
        {
            // For example, "+44" with "912345678" passes. "+1234" fails on length 5, "351" fails
            // for lack of "+", and an eight-digit number fails.
            if (!IsButtonEnabled())
                return;
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            var request = new SaveOpeningContactRequest
            {
                Process_Id = await EvreTor.Instance.CmdCache.GetProcessId(),
                Contact = UserIndicator + UserPhoneNumber,
                Allow_Contact = true
            };
            var saved = await SaveOpeningContactService.Invoke(request);
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            if (!saved)
            {
                // The "SaveOpeningContact" tag identifies the failed call in the reported error.
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsScreenName, "SaveOpeningContact"));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsScreenName);
            NavigationService.GoBackToAds();
        }

        /// <summary>
        /// Cancelling makes no server call and keeps nothing of what was typed.
        /// </summary>
        public void CancelProcess() => NavigationService.GoBackToAds();

        /// <summary>
        /// Asks before leaving the app for the privacy policy; only the positive button runs
        /// TextClickAction, which the view sets to open UrlLink.
        /// </summary>
        public void OpenCmdPrivacyPolicyAlert()
        {
            var message = LanguageService["Message_Label_open_cmd_privacy_policy_url", "!Deseja navegar para a página a partir do seu browser?!", TextResource.MESSAGE];
            var alertNegativeText = LanguageService["Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];
            var alertPositiveText = LanguageService["Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];
            // The negative button gets a null action, so "No" only closes the alert.
            AlertsService.ShowConfirmation(string.Empty, message, alertNegativeText, null, alertPositiveText, TextClickAction);
        }
    }
}
