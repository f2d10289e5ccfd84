/*
 * Collects the name to print on a requested card. IsValid limits it to 1–20 characters, and
 * NavigateNext copies it into CmdPCRCache before moving to the general conditions screen. The
 * success screens later read it from the cache as UserName.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.RequestCard
{
    public class CmdPCRCardNameViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRCardNameNav;
        
        public string ChooseCardLabel => LanguageService["Message_cmd_pcr_choose_card_label", "!Escolha o nome para o seu cartão!", TextResource.MESSAGE];
        
        public string MaxCharsLabel => LanguageService["Message_cmd_pcr_max_chars_label", "!(Limite máximo de 20 caracteres)!", TextResource.MESSAGE];

        public string NameHintLabel => LanguageService["Message_cmd_pcr_name_hint_label", "!Nome!", TextResource.MESSAGE];

        public string AcceptNameButtonLabel => LanguageService["Controls_Button_cmd_pcr_accept_name", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// A public field, not a property, so assigning it raises no change notification. The view
        /// fills it, and IsValid and NavigateNext read it.
        /// </summary>
        public string CardName;

        /// <summary>
        /// The title and toolbar flags are set once at construction: back navigation on, help and
        /// home icons hidden.
        /// </summary>
        public CmdPCRCardNameViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_pedido_cartao_title", "!Pedido de Cartão!", TextResource.MESSAGE];
            BackNavigationEnable = true;
            HelpIconVisible = false;
            HomeIconVisible = false;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrcardname");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Does not call IsValid itself, so the name is stored as it stands.
        /// </summary>
        public void NavigateNext()
        {
            EvreTor.Instance.CmdPCRCache.CardDetailsCardName = CardName;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRCardNameNav, AnalyticsEvents.CmdPCRGeneralConditionsNav);
            NavigationService.GoToCmdPCRGeneralConditions();
        }

        public bool IsValid()
        {
            // Both bounds are inclusive. "" fails, "ABCDE" (5) passes, 20 characters pass and 21
            // fail, which matches the limit shown in MaxCharsLabel.
            return CardName.Length > 0 && CardName.Length <= 20;
        }
    }
}
