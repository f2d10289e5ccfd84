/*
 * Last step of a physical card request. It shows the choices kept in the shared CmdPCRCache and
 * sends them as a debit card request. The constructor writes the card type, today's date and the
 * formatted commission into the cache, and the display properties read the cache back.
 * NavigateNextAsync builds the request once into _request and passes CallTransactionWebService to
 * CallWebService. The reply reaches CallWebServiceSucceed. On a challenge it hands that same
 * callback to the challenge screen, so the identical request is resent with the answers. On
 * success it drops the cached balance of the charged account.
 */
using System;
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

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    /// <summary>
    /// The summary of the card request (card, name, date, address, commission); confirming sends
    /// it, answering the bank's challenge first.
    /// </summary>
    public class CmdPCRCardDetailsViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Kept between the first call and the challenge retry so both calls send the same request.
        /// It is read again on success to know which account's balance to drop.
        /// </summary>
        PedidoCartaoDebitoInputData _request;

        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRCardDetailsNav;

        public string CardDetailsMsgLabel => LanguageService["Message_cmd_pcr_card_details_msg", "!Confirme os dados do seu pedido de!", TextResource.MESSAGE];
        public string CardDetailsMsgLabelBold => LanguageService["Message_cmd_pcr_card_details_msg_bold", "!cartão!", TextResource.MESSAGE];
        public string CardDetailsCardTypeLabel => LanguageService["Message_cmd_pcr_card_details_type", "!Cartão!", TextResource.MESSAGE];
        public string CardDetailsCardNameLabel => LanguageService["Message_cmd_pcr_card_details_name", "!Nome no cartão!", TextResource.MESSAGE];
        public string CardDetailsCardDateLabel => LanguageService["Message_cmd_pcr_card_details_date", "!Data do pedido!", TextResource.MESSAGE];
        public string CardDetailsCardShippingAddressLabel => LanguageService["Message_cmd_pcr_card_details_address", "!Morada de envio!", TextResource.MESSAGE];
        public string CardDetailsCardCommissionLabel => LanguageService["Message_cmd_pcr_card_details_commission", "!Comissão anual!", TextResource.MESSAGE];
        public string CardDetailsCardCommissionDetailsLabel => LanguageService["Message_cmd_pcr_card_details_commission_details", "!Acresce imposto do selo.!", TextResource.MESSAGE];
        public string ConfirmCardDetailsButtonLabel => LanguageService["Controls_Button_cmd_pcr_confirm_request", "!CONFIRMAR PEDIDO!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// Null when no card has been selected.
        /// </summary>
        public string CardType => EvreTor.Instance.CmdPCRCache.SelectedCard?.AditionalName;
        public string CardName => EvreTor.Instance.CmdPCRCache.CardDetailsCardName;
        public string CardDate => EvreTor.Instance.CmdPCRCache.CardDetailsCardDate;
        public string CardShippingAddress => EvreTor.Instance.CmdPCRCache.CardDetailsCardShippingAddress;
        public string CardCommission => EvreTor.Instance.CmdPCRCache.CardDetailsCardCommission;

        public CmdPCRCardDetailsViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_cardlist_title", "!Pedido de Cartão!", TextResource.MESSAGE];
            BackNavigationEnable = true;
            var cache = EvreTor.Instance.CmdPCRCache;
            // CardType reads the selected card's name, so the cache gets the same value the screen
            // shows.
            cache.CardDetailsCardType = CardType;
            // Taken at construction, so the date shown is when this screen was built, not when the
            // request is confirmed.
            cache.CardDetailsCardDate = VMFormatter.Date(DateTime.Now);
            // Empty when no card is selected, so the label shows no amount rather than failing on
            // a null card.
            cache.CardDetailsCardCommission = cache.SelectedCard == null ? string.Empty : cache.SelectedCard.CommissionValue.ToAmountFormat();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrcarddetails");
            base.ViewWillAppear();
        }

        public override async Task NavigateNextAsync()
        {
            var cache = EvreTor.Instance.CmdPCRCache;
            _request = new PedidoCartaoDebitoInputData
            {
                NrConta = cache.SelectedAccount.AccountNumber,
                NrCliente = AccountsManager.AccountAssociatedData?.CustomerNumber,
                NomeNoCartao = cache.CardDetailsCardName,
                TipoDeCartao = cache.SelectedCard?.Key,
                TipoCartao = (int)CmdCardTypes.Physical,
                SubscriptionId = EvreTor.Instance.CurrentSubscription
            };
            ServiceCalled = nameof(PedidoCartaoDebito);
            await CallWebService(async () => await CallTransactionWebService());
        }

        /// <summary>
        /// challengeData is null on the first call; the challenge screen calls this again with the
        /// user's answers.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null) =>
            await ServiceManager.Current.Invoke<PedidoCartaoDebito>(_request, challengeData);

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ChallengePositionsData challenge:
                    // This method and the back and success callbacks are passed along, so the
                    // challenge screen can resend, go back or finish through this same handler.
                    NavigationService.GoToCmdPCRChallenge(challenge, CallTransactionWebService, NavigateBack, CallWebServiceSucceed, true);
                    break;
                case PedidoCartaoDebitoOutputData _:
                    // Removes the cached balance of the account the request was made on, so it is
                    // not shown from the cache afterwards.
                    BalanceManager.RemoveEntryForAccount(_request.NrConta);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRCardDetailsNav, AnalyticsEvents.CmdPCRUserCardSuccessNav);
                    NavigationService.GoToCmdPCRUserCardSuccess();
                    break;
                default:
                    // Any other output, such as an error, goes to the base handling.
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        public override void ShowHelp() =>
            NavigationService.ShowHelp(LanguageService["Message_cmd_pcr_account_infotitle", "!Informação!", TextResource.MESSAGE],
                LanguageService["Message_cmd_pcr_card_details_info", "!Ao confirmar, o pedido do cartão é enviado ao banco e o cartão é enviado para a morada indicada.!", TextResource.MESSAGE],
                LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
    }
}
