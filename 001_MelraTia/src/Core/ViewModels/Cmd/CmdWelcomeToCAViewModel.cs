/*
 * Backs the final welcome screen of CMD account opening. The constructor copies the customer name,
 * subscription ID and IBAN from CmdCache into settable properties, so the cache must already be
 * filled when this view model is created. It also exposes localized texts and two ways out.
 * GoToLogin blocks when there is no connection or an update is required. Otherwise it checks for
 * stored subscriptions, clears the account-creation cache and returns to the root. CloseSession
 * goes back to the ads screen without clearing anything.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdWelcomeToCAViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Taken as a snapshot at construction, so later cache changes do not update these
        /// properties.
        /// </summary>
        public string UserName { get; set; }
        public string RegistrationNumber { get; set; }
		public string IBAN { get; set; }

		public string CmdWelcomeMessage1 => LanguageService["Message_Label_cmd_welcome_message", "!bem-vindo ao!", Language.TextResource.MESSAGE];
        public string CmdWelcomeMessage1Bold => LanguageService["Message_Label_cmd_welcome_message_bold", "!BANCO EXEMPLO!", Language.TextResource.MESSAGE].ToUpper();
        public string CmdWelComeVirtualCardAvailableMessage => LanguageService["Message_Label_cmd_welcome_available_virtual_card_message", "!A sua conta foi criada\ne já dispõe de um!", Language.TextResource.MESSAGE];
        public string CmdWelComeVirtualCardAvailableMessageBold => LanguageService["Message_Label_cmd_welcome_available_virtual_card_message_bold", "!Cartão Virtual!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserRegistrationLabel => LanguageService["Message_Label_cmd_welcome_user_registration_message", "!O seu número de adesão!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserIBANMessage => LanguageService["Message_Label_cmd_welcome_user_iban_message", "!O IBAN da sua conta é!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserPolicyMessage => LanguageService["Message_Label_cmd_welcome_user_policy_message", "!A sua apólice ficou registada com o número!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserInstructions1Message1 => LanguageService["Message_Label_cmd_welcome_user_instructions1_message1", "!De seguida, receberá por SMS a sua!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserInstructions1Message1Bold => LanguageService["Message_Label_cmd_welcome_user_instructions1_message2_bold", "!Chave Multicanal!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserInstructions1Message2 => LanguageService["Message_Label_cmd_welcome_user_instructions1_message2", "!que tem que ser obrigatoriamente alterada no primeiro acesso ao CA Online!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserInstructions2Message1 => LanguageService["Message_Label_cmd_welcome_user_instructions1_message3", "!A documentação contratual poderá ser consultada a qualquer momento na sua área de documentação digital no!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserInstructions2Message1Bold => LanguageService["Message_Label_cmd_welcome_user_instructions2_message1_bold", "!CA Online Para Mim!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserContactUsLabel => LanguageService["Message_Label_cmd_welcome_user_contactUs_label", "!Em caso de Dúvidas, contacte a!", Language.TextResource.MESSAGE];
        public string CmdWelcomeUserContactUsPhone => LanguageService["Message_Label_cmd_welcome_user_contactUs_Phone", "!Linha Directa 808 00 00 00!", Language.TextResource.MESSAGE];
        public string PhoneNumber => "808000000";
        public string CmdWelcomeUserOpenCAText => LanguageService["Controls_Button_cmd_welcome_ca", "!ENTRAR NO CA MOBILE!", Language.TextResource.CONTROLS].ToUpper();
        public string CmdWelcomeUserCloseSessionText => LanguageService["Controls_Button_cmd_welcome_close_session", "!FECHAR A SESSÃO!", Language.TextResource.CONTROLS].ToUpper();

        public CmdWelcomeToCAViewModel()
        {
            UserName = EvreTor.Instance.CmdCache.CustomerName;
            RegistrationNumber = EvreTor.Instance.CmdCache.SubscriptionId;
			// The literal "PT50" is put in front of the formatted cached value. The formatter gets
			// the cached IBAN as it is.
			IBAN = "PT50" + DorroVan.VMFormatter.IBAN(EvreTor.Instance.CmdCache.Iban);
		}

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("welcometoca");
            base.ViewWillAppear();
        }
        public async Task GoToLogin()
        {
            // With no connection an alert is shown and the method returns without clearing the
            // cache or navigating.
            if (!DeviceService.ConnectionAvailable())
            {
                string noConnectionAvailable = LanguageService["Ecra_Message_No_Connection_Available", "Sem ligação ao banco. Por favor verifique a sua ligação à internet", Language.TextResource.MESSAGE];
                string confirmationText = LanguageService["Controls_Label_btnNeutral", string.Empty, Language.TextResource.CONTROLS];
                AlertsService.ShowAlert("", noConnectionAvailable, confirmationText, null);
                return;
            }
            // When an update is required, the alert shows EvreTor.Instance.UpdateAlert and the
            // user stays on this screen.
            if (EvreTor.Instance.RequiresUpdate)
            {
                AlertsService.ShowAlert(string.Empty, EvreTor.Instance.UpdateAlert, LanguageService["Controls_Label_btnConfirmar", string.Empty, Language.TextResource.CONTROLS], null);
                return;
            }
			// Subscriptions are read before the cache is cleared. Clearing is safe at this point
			// because this view model copied its values in the constructor.
			bool isLogged = await Vault.HasSubscriptionsAsync();
			EvreTor.Instance.CmdClearAccountCreationCache();
            // The flag is true when subscriptions exist or when the environment is CMD_STAGING.
            // For example, no subscriptions in CMD_STAGING still passes true.
            NavigationService.GoBackToRootFromCmd(isLogged || AlriTo.Core.Utils.Environment.Type == AlriTo.Core.Utils.EnvironmentType.CMD_STAGING);
        }

        /// <summary>
        /// Unlike GoToLogin, this does not clear the account-creation cache and performs no
        /// connectivity or update checks.
        /// </summary>
        public void CloseSession() => NavigationService.GoBackToAds();
    }
}
