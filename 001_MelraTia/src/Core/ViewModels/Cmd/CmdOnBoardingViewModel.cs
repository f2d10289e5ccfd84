/*
 * Backs the onboarding screen of the CMD account-opening flow. It exposes localized texts, each
 * looked up by a key with a literal fallback and a resource category. It also exposes a benefits
 * list and two authorization flags that are read from and written to the shared CmdCache.
 * NavigateNextAsync sends the SS/CGA authorization choice with the cached process ID. It moves on
 * to government authentication only if the save succeeds. AskCmdKeyClickAlert shows a yes/no
 * confirmation whose positive button runs TextClickAction, which has to be assigned from outside
 * this class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Utils;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.Application;
using MelraTia.Core.Utils;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdOnBoardingViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Filled once in the constructor with strings resolved at that moment, so later text
        /// changes do not reach this list.
        /// </summary>
        public List<string> BenefitsList;
        /// <summary>
        /// ToUpper without an argument uses the current culture, so the result depends on the
        /// device locale.
        /// </summary>
        public string CmdOnBoardingHelpLabel => LanguageService["Controls_Button_cmd_Help_label", "!Ajuda!", TextResource.CONTROLS].ToUpper();
        public string CmdOnBoardingWhatAreSubtitle => LanguageService["Message_Label_cmd_onboard_title_bold", "!Quais são as vantagens?!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatAreText1 => LanguageService["Message_Label_cmd_onboard_title1", "!Abra a sua conta!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatAreText2 => LanguageService["Message_Label_cmd_onboard_title2_bold", "!Banco Exemplo!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatAreText3 => LanguageService["Message_Label_cmd_onboard_title3", "!com total facilidade, segurança e rapidez, onde e quando quiser.!", TextResource.MESSAGE];
        public string CmdOnBoardingOfferSubText => LanguageService["Message_Label_cmd_onboard_message1", "!Em qualquer lado, a qualquer hora, terá acesso aos seguintes produtos Banco Exemplo!", TextResource.MESSAGE];
        public string CmdOnBoardingInfoText1 => LanguageService["Message_Label_cmd_onboard_information1", "!Conta de Depósitos à Ordem!", TextResource.MESSAGE];
        public string CmdOnBoardingInfoText3 => LanguageService["Message_Label_cmd_onboard_information3", "!Acesso ao CA Mobile!", TextResource.MESSAGE];
        public string CmdOnBoardingInfoText4 => LanguageService["Message_Label_cmd_onboard_information4", "!Acesso ao CA Online Para Mim!", TextResource.MESSAGE];
        public string CmdOnBoardingInfoText6 => LanguageService["Message_Label_cmd_onboard_information5", "!Acesso à Linha Directa!", TextResource.MESSAGE];
        public string CmdOnBoardingInfoText5 => LanguageService["Message_Label_cmd_onboard_information7", "!Cartão de Débito Virtual!", TextResource.MESSAGE];
        public string CmdOnBoardingSkipLabel => LanguageService["Controls_Button_cmd_skip", "!SALTAR!", TextResource.CONTROLS].ToUpper();
        public string CmdOnBoardingNextLabel => LanguageService["Controls_Button_cmd_next", "!PRÓXIMO!", TextResource.CONTROLS].ToUpper();
        public string CmdOnBoardingWhatIsRequiredTitle => LanguageService["Message_Label_cmd_onboard_title4_bold", "!O que é necessário?!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatIsRequiredSubtitle1 => LanguageService["Message_Label_cmd_onboard_title4_subtitle1", "!Basta ter a sua!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatIsRequiredSubtitle2 => LanguageService["Message_Label_cmd_onboard_title4_subtitle2", "!activa e, em poucos minutos, tem a sua conta CA na mão!!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatIsRequiredText1 => LanguageService["Message_Label_cmd_onboard_message2", "!Basta autenticar-se através da!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatIsRequiredText2 => LanguageService["Message_Label_cmd_onboard_message3_bold", "!Chave Móvel Digital!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatIsRequiredText3 => LanguageService["Message_Label_cmd_onboard_message4", "!validar e completar os seus dados e no final do processo, toda a documentação de abertura de conta será subscrita, através do seu cartão de cidadão, com a sua assinatura electrónica!", TextResource.MESSAGE];
        public string CmdOnBoardingWhatIsRequiredText4 => LanguageService["Message_Label_cmd_onboard_message5", "!A partir desse momento pode começar a utilizar a sua conta e associar outros serviços, Cartões de Débito!", TextResource.MESSAGE];
        public string CmdOnBoardingWhyCmdTitle => LanguageService["Message_Label_cmd_onboard_title5_bold", "!Porquê a Chave Móvel Digital?!", TextResource.MESSAGE];
        public string CmdOnBoardingWhyCmdText => LanguageService["Message_Label_cmd_onboard_message6", "!Uma forma simples e segura de autenticação, com um número de telemóvel e um PIN.!", TextResource.MESSAGE];
        public string CmdOnBoardingDataAuthorizationText => LanguageService["Message_Label_cmd_onboard_required_checkbox_data_authorization_text", "!Autorizo a consulta e recolha dos meus dados pessoais para efeitos de abertura de conta DO junto do Banco Exemplo e a utilização da assinatura electrónica para efeitos de subscrição de toda a documentação.!", TextResource.MESSAGE];
        public string CmdOnBoardingSSAuthorizationText => LanguageService["Message_Label_cmd_onboard_required_checkbox_SS_authorization_text", "!Autorizo a consulta e recolha de dados sobre a minha situação profissional junto da!", TextResource.MESSAGE];
        public string CmdOnBoardingSSAuthorizationTextBold => LanguageService["Message_Label_cmd_onboard_required_checkbox_SS_authorization_text_bold", "!Segurança Social / Caixa Geral de Aposentações!", TextResource.MESSAGE];
        public string CmdOnBoardingAskCmdHere => LanguageService["Message_Label_cmd_onboard_message10", "!Peça aqui a sua chave móvel digital!", TextResource.MESSAGE];
        public string CmdOnBoardingStartText => LanguageService["Controls_Button_cmd_start", "!COMEÇAR!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// Reads the shared cache rather than a field, so the value survives new instances of this
        /// view model for as long as the cache keeps it.
        /// </summary>
        public bool IsDataAuthorizationEnabled => EvreTor.Instance.CmdCache.DataAuthorizationGranted;
        public bool IsSSCGAEnabled => EvreTor.Instance.CmdCache.SSCGAAuthorizationGranted;
        /// <summary>
        /// Comes from the CUSTOM_CONTENTS category, unlike the screen texts, which use MESSAGE or
        /// CONTROLS.
        /// </summary>
        public string UrlLink => LanguageService["cmd_request_url", "https://www.autenticacao.gov.pt/cmd-pedido-chave", TextResource.CUSTOM_CONTENTS];
        /// <summary>
        /// Passed as the positive-button action in AskCmdKeyClickAlert. If it has not been
        /// assigned, null is passed.
        /// </summary>
        public Action TextClickAction { get; set; }

        public CmdOnBoardingViewModel()
        {
            // The list order is InfoText1, 3, 4, 5, 6, which maps to the keys information1,
            // information3, information4, information7 and information5.
            BenefitsList = new List<string>()
            {
                CmdOnBoardingInfoText1,
                CmdOnBoardingInfoText3,
                CmdOnBoardingInfoText4,
                CmdOnBoardingInfoText5,
                CmdOnBoardingInfoText6
            };
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdonboarding");
            base.ViewWillAppear();
        }

        /// <summary>
        /// These setters write to the same cache entries that IsDataAuthorizationEnabled and
        /// IsSSCGAEnabled read, so a toggle is visible at once through those getters.
        /// </summary>
        public void UpdateDataAuthorizationStatusCache(bool authorized) => EvreTor.Instance.CmdCache.DataAuthorizationGranted = authorized;
        public void UpdateSSAuthorizationStatusCache(bool authorized) => EvreTor.Instance.CmdCache.SSCGAAuthorizationGranted = authorized;

        /// <summary>
        /// Overridden to a plain GoBack on the navigation service.
        /// </summary>
        public override void NavigateBack() => NavigationService.GoBack();

        public void GoToCmdContactUser()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdOnboardNav, AnalyticsEvents.CmdContactUserNav);
            NavigationService.GoToCmdContactUser();
        }

        public async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            // Only the SS/CGA choice is sent here; the data-authorization flag is not part of this
            // request. The process ID is awaited inside the initializer, before the service call.
            SaveEmployerAmaAuthorizationRequest request = new SaveEmployerAmaAuthorizationRequest
            {
                AmaAuthorize = IsSSCGAEnabled,
                ProcessId = await EvreTor.Instance.CmdCache.GetProcessId()
            };

            bool employerAmaResult = await SaveEmployerAmaAuthorizationService.Invoke(request);
            // A false result keeps the user off the government authentication screen and sends
            // them to the unspecified-error screen.
            if (!employerAmaResult)
            {
                // Only this failure path hides the indicator. On success it stays up during
                // navigation, and the next screen's GetAuthUrlAsync shows it and later hides it
                // itself.
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdOnboardNav, AnalyticsEvents.CmdSaveEmployerAmaAuthError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            // The analytics transition is recorded before the navigation call.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdOnboardNav, AnalyticsEvents.CmdGovAuthenticationNav);
            NavigationService.GoToCmdGovAuthentication();
        }

        public void AskCmdKeyClickAlert()
        {
            // All three strings are resolved each time the alert is shown, not cached.
            string alertMessage = LanguageService["Message_Label_open_cmd_request_url", "!Deseja navegar para a página a partir do seu browser?!", TextResource.MESSAGE];
            string negativeButton = LanguageService["Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];
            string positiveButton = LanguageService["Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];
            // An empty title is passed. Null is paired with the negative caption, so "no" only
            // closes the dialog, and TextClickAction is paired with the positive caption.
            AlertsService.ShowConfirmation(string.Empty, alertMessage, negativeButton, null, positiveButton, TextClickAction);
        }
    }

}
