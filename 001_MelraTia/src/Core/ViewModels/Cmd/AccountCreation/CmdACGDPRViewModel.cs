/*
 * Handles the marketing-consent step of account opening. On load it shows a spinner, fetches the
 * two consent choices from the server and fills the toggles with them. NavigateNextAsync saves
 * both choices with the process id and goes to the SMS code screen only when the save succeeds. A
 * failed fetch or save hides the spinner, reports a technical error to analytics and opens the
 * generic error screen. The privacy link asks for confirmation and leaves the action to
 * TextClickAction, which the view supplies.
 */
using System;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    public class CmdACGDPRViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdGDPRNav;

        /// <summary>
        /// Consent to communications from the group itself, sent as CommunicationFromCA.
        /// </summary>
        public bool OwnMarketingAgreed;

        /// <summary>
        /// Consent to third-party communications, sent as CommunicationFromTP.
        /// </summary>
        public bool ThirdPartyMarketingAgreed;

        public string CmdGDPRInfoText => LanguageService["Message_cmd_gdpr_info", "!O Banco Exemplo está empenhado em cumprir os seus deveres no tratamento e protecção dos seus dados pessoais.!", Language.TextResource.MESSAGE];

        public string CmdGDPROwnMarketingText => LanguageService["Message_cmd_gdpr_ownmarketing", "!Desejo receber comunicação adequada e personalizada sobre eventos, novidades e benefícios de outros produtos e serviços do Grupo Banco Exemplo.!", Language.TextResource.MESSAGE];

        public string CmdGDPRThirdPartyMarketingText => LanguageService["Message_cmd_gdpr_thirdpartymarketing", "!Desejo receber comunicação adequada e personalizada sobre eventos, novidades e benefícios de outros produtos e serviços de terceiros comercializados pelo Grupo Banco Exemplo.!", Language.TextResource.MESSAGE];

        public string CmdGDPRPrivacyInformationTextLink => LanguageService["Message_cmd_gdpr_privacy_information_link", "!Política de privacidade e protecção de dados do BE!", Language.TextResource.MESSAGE];

        public string CmdGDPRContinueButtonText => LanguageService["Controls_cmd_gdpr_continue", "!CONTINUAR!", Language.TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// Read from CUSTOM_CONTENTS rather than MESSAGE, so the target address comes from content
        /// resources like the other texts.
        /// </summary>
        public string UrlLink => LanguageService["cmd_gdpr_privacy_information_link", "https://www.bancoexemplo.example/institucional/politica-privacidade-e-proteccao-dados", Language.TextResource.CUSTOM_CONTENTS];

        /// <summary>
        /// Set by the view; it is passed as the positive-button action of the confirmation alert,
        /// so this view model never opens the link itself.
        /// </summary>
        public Action TextClickAction { get; set; }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();

			EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            var result = await OpeningGeneralDataProtectionService.Invoke();

            // A null result means the consent data could not be loaded; the toggles stay at their
            // defaults and the user is sent to the error screen.
            if (result == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(
                    AnalyticsEventType.Technical, 
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdDocsNav, AnalyticsEvents.CmdACDocumentationOpenClientMobileError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }


            // The server values prefill the toggles, so a user who returns sees the choices saved
            // earlier.
            OwnMarketingAgreed = result.CommunicationFromCA;
			ThirdPartyMarketingAgreed = result.CommunicationFromTP;

			EvreTor.Instance.AlertsService.HideServiceProcessing();

			// Raised after loading so that the bound toggles show the fetched values.
			RaiseAllPropertiesChanged();
		}


        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacgdpr");
            base.ViewWillAppear();
        }

        public async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            var processId = await EvreTor.Instance.CmdCache.GetProcessId();
            var request = new SaveOpeningGeneralDataProtectionRequest
            {
                ProcessId = processId,
                CommunicationFromCA = OwnMarketingAgreed,
                CommunicationFromTP = ThirdPartyMarketingAgreed
            };

            // Returns a boolean; false stops the flow here and the user stays in the error path
            // without moving to the SMS step.
            var result = await SaveOpeningGeneralDataProtectionService.Invoke(request);

            if(!result)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(
                    AnalyticsEventType.Technical, 
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdGDPRNav, AnalyticsEvents.CmdACGDPRSavingError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            EvreTor.Instance.AlertsService.HideServiceProcessing();
            // The screen change is logged to analytics only on a successful save, just before
            // navigation.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdGDPRNav, AnalyticsEvents.CmdSmsCodeNav);
            NavigationService.GoToCmdACSMSCode();
        }

        public void OpenCmdPrivacyPolicyAlert()
        {

            var message = LanguageService["Message_Label_open_cmd_privacy_policy_url",
                                     "!Deseja navegar para a página a partir do seu browser?!", Language.TextResource.MESSAGE];

            var alertNegativeText = LanguageService["Controls_Label_btnNegative", "!Não!", Language.TextResource.CONTROLS];
            var alertPositiveText = LanguageService["Controls_Label_btnPositive", "!Sim!", Language.TextResource.CONTROLS];

            // The title is empty and no action is passed for the negative button; only the
            // positive button carries TextClickAction.
            AlertsService.ShowConfirmation(string.Empty, message, alertNegativeText, null, alertPositiveText, TextClickAction);
        }
    }
}
