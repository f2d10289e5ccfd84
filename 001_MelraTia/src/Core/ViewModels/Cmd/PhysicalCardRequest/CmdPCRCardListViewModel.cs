/*
 * Loads the card types the bank allows for physical cards and matches them against the card
 * content that CardManager keeps, keyed by type code. The service call is made in ViewDidLoad. Its
 * reply arrives in CallWebServiceSucceed, which saves the types in CmdPCRCache for later steps and
 * builds Cards. Both card actions take an index into Cards, store that card as the cache's
 * selection and open their own next screen, so they depend on Cards having been built first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Language;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies;
using meltania.Proxies.Cartoes;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    /// <summary>
    /// First step of a physical card request: the cards the customer can ask for (the bank's card
    /// types for physical cards, shown with the card pictures and texts of the app's content).
    /// </summary>
    public class CmdPCRCardListViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRCardListNav;

        public string SelectCardButtonText => LanguageService["Controls_Button_cmd_pcr_select_card", "!ESCOLHER CARTÃO!", TextResource.CONTROLS].ToUpper();
        public string CardInformationText => LanguageService["Message_cmd_pcr_card_information", "!Comissão anual!", TextResource.MESSAGE];
        public string KnowMoreButtonText => LanguageService["Controls_Button_cmd_pcr_know_more", "!Saber mais!", TextResource.CONTROLS];

        public List<Card> Cards { get; private set; }

        public CmdPCRCardListViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_cardlist_title", "!Pedido de Cartão!", TextResource.MESSAGE];
            BackNavigationEnable = true;
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            ServiceCalled = nameof(GetCardTypes);
            // Here the enum is sent by its name, unlike the details step, which sends its integer
            // value.
            await CallWebService(async () => await ServiceManager.Current.Invoke<GetCardTypes>(new GetCardTypesInputData
            {
                SubscriptionId = EvreTor.Instance.CurrentSubscription,
                CardType = CmdCardTypes.Physical.ToString()
            }));
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrcardlist");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Keeps the card types for the next steps and shows the cards of the content that are of
        /// those types.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            if (!(output is GetCardTypesOutputData cardTypes))
            {
                base.CallWebServiceSucceed(output);
                return;
            }
            // A null list is replaced with an empty one so later steps can enumerate it without a
            // check.
            EvreTor.Instance.CmdPCRCache.CardTypes = cardTypes.CardTypes ?? new List<CardType>();
            var resources = CardManager.Instance.CardResources ?? new Dictionary<string, List<Card>>();
            // Types with no code or no matching content are dropped, and one type can add several
            // cards. For example, with types A and B, two content cards under A and none under B,
            // the result is the two cards of A, in type order.
            Cards = EvreTor.Instance.CmdPCRCache.CardTypes
                .Where(t => t.CardTypeCode != null && resources.ContainsKey(t.CardTypeCode))
                .SelectMany(t => resources[t.CardTypeCode])
                .ToList();
            // Cards has a private setter that raises no change notice, so every binding is
            // refreshed here.
            RaiseAllPropertiesChanged();
        }

        public void ShowKnowMore(int index)
        {
            // index must be a valid position in Cards. The card stored here is the selection that
            // the later steps read from the cache.
            EvreTor.Instance.CmdPCRCache.SelectedCard = Cards[index];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRCardListNav, AnalyticsEvents.CmdPCRKnowMoreNav);
            NavigationService.GoToCmdPCRKnowMore();
        }

        public void NavigateNext(int index)
        {
            // Same selection as ShowKnowMore, but this path continues to choosing the account the
            // card goes with.
            EvreTor.Instance.CmdPCRCache.SelectedCard = Cards[index];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRCardListNav, AnalyticsEvents.CmdPCRAssociateNav);
            NavigationService.GoToCmdPCRAssociateCard();
        }

        public override void ShowHelp()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRCardListNav, AnalyticsEvents.CmdPCRCardListHelpNav);
            NavigationService.ShowHelp(LanguageService["Message_cmd_pcr_cardlist_infotitle", "!Informação!", TextResource.MESSAGE],
                LanguageService["Message_cmd_pcr_cardlist_infodescription", "!Escolha o cartão de débito que pretende pedir. O cartão é enviado para a morada da conta a que ficar associado.!", TextResource.MESSAGE],
                LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
        }
    }
}
