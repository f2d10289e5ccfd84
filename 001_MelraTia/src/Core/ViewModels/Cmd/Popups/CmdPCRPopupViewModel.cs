/*
 * Popup that offers a physical card request. DismissPopup raises PopupDismissEvent.
 * GoToPCRCardListAsync always dismisses first, then takes one of two paths. If physical card data
 * is already cached on EvreTor.Instance, it opens the card list straight away. Otherwise it calls
 * ConsultaCartoes with Type 1, and CallWebServiceSucceed stores the result, updates the valid
 * accounts and then opens the same list.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cmd.Popups
{
    public class CmdPCRPopupViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Public delegate field; the null-conditional invoke in DismissPopup makes it a no-op when
        /// nothing is subscribed.
        /// </summary>
        public EventHandler PopupDismissEvent;
        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRPopupNav;

        public string CardNameText => LanguageService["Message_cmd_adv_cardName", "!cartão de débito!", TextResource.MESSAGE].ToUpper();
        public string CardDescriptionText => LanguageService["Message_cmd_adv_cardDescription",
            "!Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua.!",
            TextResource.MESSAGE];
        public string SkipButtonText => LanguageService["Controls_cmd_adv_skipbutton", "!Agora não!", TextResource.CONTROLS];
        public string RequestCardButtonText => LanguageService["Controls_cmd_adv_requestbutton",
            "!pedir o meu cartão!", TextResource.CONTROLS].ToUpper();
        public string AdvantagesImage => "ca_default";

        public void DismissPopup()
        {
            PopupDismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public async Task GoToPCRCardListAsync()
        {
            // Dismissal comes before both branches, so the popup closes even if the service call
            // later fails.
            DismissPopup();
            if (App.EvreTor.Instance.PhysicalCardsData != null)
            {
                NavigationService.GoToCmdPCRCardList();
                return;
            }

            ServiceCalled = nameof(ConsultaCartoes);
            await CallWebService(async () =>
                await App.ServiceManager.Current.Invoke<ConsultaCartoes>(new AlriTo.Core.Data.CartaoData
                {
                    Type = 1
                }));
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case AlriTo.Core.Data.CartaoRequestData pcrData:
                    // Caching the response means later taps take the early branch in
                    // GoToPCRCardListAsync and skip the service call.
                    App.EvreTor.Instance.PhysicalCardsData = pcrData;
                    App.EvreTor.Instance.CmdPCRCache.CheckUpdatePCRValidAccounts();
                    NavigationService.GoToCmdPCRCardList();
                    break;
                default:
                    // Any output other than card request data goes to the base handler.
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }
    }
}
