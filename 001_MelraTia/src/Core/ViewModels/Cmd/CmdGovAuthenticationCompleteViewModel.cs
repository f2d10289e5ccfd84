/*
 * Confirms that the Gov authentication succeeded, greets the customer by name and starts account
 * creation. The name is read from CmdCache once, in the constructor, so later changes to the cache
 * are not shown. GoToCreateAccount logs the analytics move first and then navigates.
 */
using System;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using MelraTia.App;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdGovAuthenticationCompleteViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Public field, not a property, so setting it raises no change notification.
        /// </summary>
        public string CmdGovUserName;

        public string CmdGreetingsLabel => LanguageService[$"Message_Label_cmd_greetings", "!Olá!", TextResource.MESSAGE];
        public string CmdGovAprovedMessage => LanguageService[$"Message_Label_cmd_Gov_Authentication_message", "!A sua autenticação foi efetuada com sucesso.!", TextResource.MESSAGE];
        public string CmdGovUserIndicationsMessage1 => LanguageService[$"Message_Label_cmd_Gov_Authentication_Indications_message", "!De seguida, será necessário que preencha mais alguma informação sobre si e num instante terá a sua conta Banco Exemplo aberta.!", TextResource.MESSAGE];
        public string CmdGovAuthenticationContinueLabel => LanguageService[$"Controls_Button_cmd_Gov_Authentication_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();

        public CmdGovAuthenticationCompleteViewModel()
        {
            // Read once when the view model is built; a view model that is reused keeps the first
            // value.
            CmdGovUserName = EvreTor.Instance.CmdCache.CustomerName;
        }

        public override void ViewWillAppear()
        {
            // Records this screen's location ID on the shared singleton before the base appearance
            // logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("cmdgovauthenticationcomplete");

            base.ViewWillAppear();
        }

        public void GoToCreateAccount()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdGovAuthenticationCompleteNav, AnalyticsEvents.CmdKnowMoreNav);

            // Starts the account creation flow with index -1.
            NavigationService.GoToCmdAccountCreation(-1);
        }
    }
}
