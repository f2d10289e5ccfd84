/*
 * Shows the confirmation screen after wallet setup, as five localized text parts and a continue
 * button. GoBackToRoot ends the flow: it clears the card that the cards list stored in
 * CardManager.Instance.CardData, returns to the wallet root screen and logs the move to the cards
 * list screen for analytics.
 */
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.CardWallet
{
    public class CwCompleteViewModel : CABaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CWCardsCompleteNav;

        public string DescriptionText1
        {
            get => LanguageService["Message_Label_ap_confirmation_label1", "!Já pode fazer pagamentos com o seu telemóvel.!", TextResource.MESSAGE];
        }
        public string DescriptionText2
        {
            get => LanguageService["Message_Label_ap_confirmation_label2", "!Escolha o cartão na aplicação!", TextResource.MESSAGE];
        }
        public string DescriptionText3
        {
            get => LanguageService["Message_Label_ap_wallet", "!Wallet!", TextResource.MESSAGE];
        }
        public string DescriptionText4
        {
            get => LanguageService["Message_Label_ap_confirmation_label3", "!e encoste-o ao terminal.!", TextResource.MESSAGE];
        }
        public string DescriptionText5
        {
            get => LanguageService["Message_Label_ap_confirmation_label4", "!Em alguns pagamentos poderá ser necessário a autenticação biométrica ou a introdução do PIN que escolheu para o seu novo cartão.!", TextResource.MESSAGE];
        }
        public string ButtonText
        {
            get => LanguageService["Controls_Buton_mp_continue", "!Continuar!", TextResource.CONTROLS];
        }

        public CwCompleteViewModel()
        {
            Title = LanguageService["Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cwcomplete");

            base.ViewWillAppear();
        }

        public void GoBackToRoot()
        {
            // Clearing the shared selection first means the next screen in the flow starts with no
            // card chosen until CardTapped sets one again.
            CardManager.Instance.CardData = null;

            NavigationService.GoBackToCwRoot();
            // Analytics records the cards list as the destination, matching the root that
            // GoBackToCwRoot returns to.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CWCardsCompleteNav, AnalyticsEvents.CWCardsListNav);
        }
    }
}
