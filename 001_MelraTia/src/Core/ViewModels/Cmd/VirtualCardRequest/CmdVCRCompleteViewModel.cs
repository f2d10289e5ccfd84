/*
 * Final screen of the virtual card request, shown once the PIN is set. It displays a success
 * message and the chosen card image. Skip logs analytics and returns to the cards screen. Next
 * refreshes the virtual card list through ConsultaCartoes with Type 4, finds the new card by the
 * stored virtual card number, hands it to CardManager and opens the card operations. Leaving the
 * screen clears all VCR cache data.
 */
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies;

namespace MelraTia.Core.ViewModels.Cmd.VirtualCardRequest
{
    public class CmdVCRCompleteViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdVCRCompleteNav;

        public string InfoTop1Text => LanguageService["Message_cmd_vcr_complete_infotop1", "!O seu!", TextResource.MESSAGE];
        public string InfoTopBold1Text => LanguageService["Message_cmd_vcr_complete_infotopbold1", "!Cartão Virtual!", TextResource.MESSAGE];
        public string InfoTop2Text => LanguageService["Message_cmd_vcr_complete_infotop2", "!foi criado com!", TextResource.MESSAGE];
        public string InfoTopBold2Text => LanguageService["Message_cmd_vcr_complete_infotopbold2", "!Sucesso!", TextResource.MESSAGE];
        public string InfoBottomText => LanguageService["Message_cmd_vcr_complete_infobottom",
            "!Para fazer Pagamentos Online, active esta opção.!", TextResource.MESSAGE];
        public string SkipButtonText => LanguageService["Controls_cmd_vcr_complete_skipbutton",
            "!Agora não, talvez mais tarde!", TextResource.CONTROLS];
        public string ContinueButtonText => LanguageService["Controls_cmd_vcr_complete_continuebutton",
            "!Activar pagamentos!", TextResource.CONTROLS].ToUpper();
        /// <summary>
        /// Read from the cache on each access. After ViewWillDisappear clears the cache, it
        /// reflects the cleared state.
        /// </summary>
        public string CardImageUrl => EvreTor.Instance.CmdVCRCache.SelectedCardImageUrl;

        public CmdVCRCompleteViewModel()
        {
            Title = LanguageService["Controls_cmd_vcr_complete_title", "!Cartão Virtual!", TextResource.MESSAGE];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("vcrcomplete");
            base.ViewWillAppear();
        }

        public void NavigateSkip()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdVCRCompleteNav,
                AnalyticsEvents.CardsNav);
            NavigationService.GoBackToCards();
        }

        public override async Task NavigateNextAsync()
        {
            ServiceCalled = nameof(ConsultaCartoes);
            await CallWebService(
                async () => await ServiceManager.Current.Invoke<Services.ConsultaCartoes>(
                    new AlriTo.Core.Data.CartaoData
                    {
                        Type = 4
                    }));

            // This relies on CallWebServiceSucceed having replaced VirtualCardsData during the
            // awaited call. If that did not happen, it reads whatever was stored before.
            var cards = EvreTor.Instance.VirtualCardsData.Cartoes;
            // FirstOrDefault yields null when no card matches the stored number, and that null is
            // what CardManager receives.
            var card = cards.FirstOrDefault(c =>
                c.NrCartaoVirtual == EvreTor.Instance.CmdVCRCache.VirtualCardNumber);
            CardManager.Instance.CardData = card;

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdVCRCompleteNav,
                AnalyticsEvents.CmdVCROperations);
            NavigationService.GoToCmdVCROperations();
        }

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();
            // Runs after the base call on every exit (skip, next or back), so the request data
            // does not outlive this screen.
            EvreTor.Instance.CmdClearVCRCacheData();
        }

        public override void CallWebServiceSucceed(DorroVan.OutputData output)
        {
            switch (output)
            {
                case AlriTo.Core.Data.CartaoRequestData vcrData:
                    EvreTor.Instance.VirtualCardsData = vcrData;
                    // The data is stored before the valid accounts are updated.
                    EvreTor.Instance.CmdVCRCache.CheckUpdateVCRValidAccounts();
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }
    }
}
