using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    /// <summary>
    /// The chosen card's details (its sections: advantages, security, services), from where the
    /// customer goes on to ask for it.
    /// </summary>
    public class CmdPCRKnowMoreViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRKnowMoreNav;

        public string SelectCardButtonText => LanguageService["Controls_Button_cmd_pcr_select_card", "!ESCOLHER CARTÃO!", TextResource.CONTROLS].ToUpper();

        public Card SelectedCard => EvreTor.Instance.CmdPCRCache.SelectedCard;

        public List<Section> Sections => SelectedCard?.Sections;

        public CmdPCRKnowMoreViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_cardlist_title", "!Pedido de Cartão!", TextResource.MESSAGE];
            BackNavigationEnable = true;
        }

        /// <summary>
        /// The chosen card is already in the cache, so the screen shows it as it loads.
        /// </summary>
        public override Task ViewDidLoad()
        {
            RaiseAllPropertiesChanged();
            return base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrknowmore");
            base.ViewWillAppear();
        }

        public void NavigateNext()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRKnowMoreNav, AnalyticsEvents.CmdPCRAssociateNav);
            NavigationService.GoToCmdPCRAssociateCard();
        }
    }
}
