/*
 * Shows the current card's type, holder name and expiry, then asks the service to send that card's
 * PIN by SMS. The card values are read from CardManager's CardData once, when the view model is
 * built. Confirming sends a CreateCardPinRequest with an empty pin_token. On success it logs
 * analytics and opens the SMS-code screen, which sends the same request again with the user's
 * code. A SIMPLE error is first handled by the base class and then returns the user to the
 * previous screen.
 */
using System;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Language;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.Cards;
using meltania.Proxies.Cartoes;
using AlriTo.Core.Data;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    public class CmdPCRAskPinViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Field initializers run when the object is built, so CardData and DesignacaoCartao must
        /// be non-null then. Spaces are removed before the name lookup, so "Cartao X" is looked up
        /// as "CartaoX". These three fields do not refresh if the current card changes later.
        /// </summary>
        public string CardType = CardHelper.GetCardName(CardManager.Instance.CardData.DesignacaoCartao.Replace(" ", string.Empty), CardManager.Instance.CardData);
        public string CardName = CardManager.Instance.CardData.NomeCliente;
        public string CardDate = CardManager.Instance.CardData.DataValidade;

        /// <summary>
        /// Rebuilt on each confirm, and only used as the argument of the service call.
        /// </summary>
        private CreateCardPinRequestInputData _pinRequestInputData;

        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRAskPinNav;
        public string AskPinMsgLabel => LanguageService["Message_cmd_pcr_card_askPin_underTitle_label", "!Pedir PIN para o cartão!", TextResource.MESSAGE];
        public string AskPinMsgLabelBold => LanguageService["Message_cmd_pcr_askPin_card_details_underTitle_bold_label", "!com as seguintes informações:!", TextResource.MESSAGE];
        public string AskPinCardTypeLabel => LanguageService["Message_cmd_pcr_askPin_card_details_type_label", "!Cartão!", TextResource.MESSAGE];
        public string AskPinCardNameLabel => LanguageService["Message_cmd_pcr_askPin_card_details_Name_label", "!Nome!", TextResource.MESSAGE];
        public string AskPinCardDateLabel => LanguageService["Message_cmd_pcr_askPin_card_details_date_label", "!Data de validade!", TextResource.MESSAGE];
        public string AskPinInstructionsPreLabel => LanguageService["Messagecmd_pcr_askPin_instruction_details_pre_label", "!O!", TextResource.MESSAGE];
        public string AskPinInstructionsLabelBolder => LanguageService["Message_cmd_pcr_askPin_instruction_details_bolder_label", "!PIN!", TextResource.MESSAGE];
        public string AskPinInstructionsPostLabel => LanguageService["Message_cmd_pcr_askPin_instruction_details_post_label", "!do seu cartão será enviado por SMS!", TextResource.MESSAGE];
        public string ConfirmAskPinButtonLabel => LanguageService["Controls_Button_cmd_pcr_confirm_askPin", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper();

        public CmdPCRAskPinViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_askPin_card_details_title", "!Pedir PIN!", TextResource.MESSAGE];
            BackNavigationEnable = true;
            HelpIconVisible = false;
            HomeIconVisible = false;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcraskpin");
            
            base.ViewWillAppear();
        }

        public async System.Threading.Tasks.Task NavigateNext()
        {
            // Hidden again after the awaited call, whether it succeeded or failed.
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
            
            _pinRequestInputData = new CreateCardPinRequestInputData
            {
                card = new CardPinRequest
                {
                    SubscriptionId = meltania.Security.CAOnlineSession.Current.SubscriptionId,
                    card_number = CardManager.Instance.CardData.NrCartao,
                    pin_token = string.Empty
                }
            };

            ServiceCalled = "CreateCardPinRequest";
            await CallWebService(async () => await ServiceManager.Current.Invoke<Core.Services.Cartoes.CreateCardPinRequest>(_pinRequestInputData), false, string.Empty);
            
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {  
            switch (output)
            {
                case CreateCardPinRequestOutputData _:
                {
                    // Logs the transition before navigating, with this screen as origin and the
                    // SMS screen as target.
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRAskPinNav, AnalyticsEvents.CmdPCRAskPinSMSNav);
                    NavigationService.GoToCmdPCRAskPinSMS();
                    break;
                }
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }
        
        /// <summary>
        /// The base handler runs first. Only SIMPLE errors also leave the screen, so any other
        /// error type keeps the user here.
        /// </summary>
        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);
            
            switch (error.Type)
            {
                case ErrorType.SIMPLE:
                {
                    NavigateBack();
                    break;
                }
            }
        }
        
    }
}
