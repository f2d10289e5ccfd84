/*
 * Runs the card-cancel screen. The user picks a reason from a three-row list, and
 * CancelReplaceCardAsync then sends a status update for the card that CardManager held when the
 * view model was built. CallWebServiceSucceed routes each reply by its runtime type. After the
 * status update it either finishes and navigates to the success screen, or, when a replacement was
 * requested, moves on to ReplaceCardAsync, which looks up the account address and sends the
 * replacement request. A challenge reply opens the challenge screen, and that screen resends the
 * stored request through CallTransactionWebService. Reason, CallReplaceCard and _addressData are
 * the state shared between these steps.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Services;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies;
using meltania.Proxies.Cartoes;
using meltania.Security;
using ReplaceCard = MelraTia.Core.Services.Cartoes.ReplaceCard;
using UpdateCardStatus = MelraTia.Core.Services.CardWallets.UpdateCardStatus;
using DorroVan;
using MelraTia.Core.Application.CardWallet;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardCancelViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Captured once in the constructor; every request below reads its NrCartao, NrConta and
        /// NomeCliente from this reference.
        /// </summary>
        private readonly ConsultaCartoesOutputCartao _currentCard;
        /// <summary>
        /// Built by ReplaceCardAsync and kept so that the parameterless CallTransactionWebService
        /// overload can resend the same request after a challenge.
        /// </summary>
        private ReplaceCardInputData _replaceCardInputData;
        /// <summary>
        /// Set by CancelReplaceCardAsync before the status update is sent, and read when that
        /// update succeeds to choose between finishing and continuing to the replacement.
        /// </summary>
        private bool CallReplaceCard;
        /// <summary>
        /// Filled by CallWebServiceSucceed when the address lookup replies; ReplaceCardAsync reads
        /// it after awaiting that lookup.
        /// </summary>
        private ConsultaMoradaOutputData _addressData;
        /// <summary>
        /// Rows shown in the picker, built in ViewDidLoad; OnCellPicked turns a row index straight
        /// into a CardCancelReason, so this order matters.
        /// </summary>
        public List<string> DataSource;
        /// <summary>
        /// Raised by OnCellPicked after Reason and ReasonSelected are set, so listeners already see
        /// the new selection.
        /// </summary>
        public EventHandler OnCellPickedEvent;
        /// <summary>
        /// When the status request is built, only Stolen is tested; every other value sends the
        /// same reason code.
        /// </summary>
        private CardCancelReason Reason;
        public bool ReasonSelected;
        public bool CardDamaged;
        public bool CardStolen;
        public bool CardLost;

        #region Texts

        public override string AnalyticsScreenName => AnalyticsEvents.CardCancel;
        
        public string CardCancelationInfoText => LanguageService["Message_Info_Card_Motive_Cancelation", "!Indique-nos a razão do cancelamento de cartão!", TextResource.MESSAGE];

        public string CardDamageText => LanguageService["Message_Title_Card_Damaged_Cancelation", "!Danificado!", TextResource.MESSAGE];

        public string CardLostText => LanguageService["Message_Title_Card_Lost_Cancelation", "!Perdido!", TextResource.MESSAGE];

        public string CardStolenText => LanguageService["Message_Title_Card_Stolen_Cancelation", "!Roubado!", TextResource.MESSAGE];

        public string CancelAndCreateNewCard => LanguageService["Controls_Text_Cancel_Card_Create_New", "!Cancelar e Criar um Novo Cartão!", TextResource.CONTROLS].ToUpper();

        public string CancelCardText => LanguageService["Controls_Text_Cancel_Card", "!Não quero um Novo Cartão!", TextResource.CONTROLS].ToUpper();

        #endregion

        public CardCancelViewModel()
        {
            Title = EvreTor.Instance.LanguageService["Menu_Title_Cancel_Card", "!Cancelar Cartão!", TextResource.MENUS];
            _currentCard = CardManager.Instance.CardData;

            HelpIconVisible = true;
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            DataSource = new List<string>
            {
                CardDamageText,
                CardStolenText,
                CardLostText
            };

            // DataSource is a plain field, so a refresh of all bindings is needed for the view to
            // pick up the new list.
            RaiseAllPropertiesChanged();
        }

        public void OnCellPicked(int index)
        {
            // The cast has no range check and relies on the enum numbering matching DataSource
            // order (0 damaged, 1 stolen, 2 lost).
            Reason = (CardCancelReason) index;
            ReasonSelected = true;

            OnCellPickedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Dispatches each successful reply by its type; any type not matched here goes to the base
        /// handler.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case UpdateCardStatusOutputData _:
                    // When a replacement follows, the processing indicator stays up, and
                    // ReplaceCardAsync hides it at its end.
                    if (CallReplaceCard)
                        ReplaceCardAsync();
                    else
                    {
                        EvreTor.Instance.AlertsService.HideServiceProcessing();
                        NavigationService.GoToCancelCardSuccess();
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardCancelNav, AnalyticsEvents.CardCancelSuccessNav);
                    }
                    break;
                // This branch only stores the address; the replacement request is built in
                // ReplaceCardAsync after its lookup returns.
                case ConsultaMoradaOutputData addressData:
                    _addressData = addressData;
                    break;
                case ChallengePositionsData challengePositionsData:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                // Navigates to the same success screen as the cancel-only branch, with the same
                // analytics event.
                case SucessData sucessData:
                    NavigationService.GoToCancelCardSuccess();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardCancelNav, AnalyticsEvents.CardCancelSuccessNav);
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        /// <summary>
        /// Sends a replacement request, optionally with the answered challenge attached.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<ReplaceCard>(input, challengeData);
        }
        
        /// <summary>
        /// Retry callback handed to the challenge screen: it resends _replaceCardInputData, so
        /// ReplaceCardAsync must have built it first.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(_replaceCardInputData, challengeData);
        }

        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var challenge = output as ChallengePositionsData;

            // Passes the retry callback, NavigateBack and CallWebServiceSucceed, so the challenge
            // screen can resend the request and report its reply back to this dispatcher.
            NavigationService.GoToChallenge(challenge, CallTransactionWebService, NavigateBack, CallWebServiceSucceed, true);
        }

        public override void CallWebServiceFailed(ErrorData error)
        {
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            base.CallWebServiceFailed(error);
            // Only logout errors also leave the screen; any other error keeps the user here after
            // the base handler runs.
            if (error.Type != ErrorType.Logout) return;
            NavigateBack();
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            base.CallWebServiceFailed(ex, invalidateApplication);
        }

        #region Services

        /// <summary>
        /// Starts the flow: it shows the indicator, records whether a replacement should follow,
        /// and sends the status update with the currently selected Reason.
        /// </summary>
        public async Task CancelReplaceCardAsync(bool replaceCard = false)
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            CallReplaceCard = replaceCard;

            // The status code is fixed. The reason code is "6" when Stolen is selected and "7" for
            // any other value.
            var cardStatusInput = new UpdateCardStatusInputData
            {
                Card = new UpdateCardStatusCard
                {
                    CardNumber = _currentCard.NrCartao,
                    CardStatus = "06",
                    Reason = Reason == CardCancelReason.Stolen ? "6" : "7"
                }
            };

            // ServiceCalled is set before each call so that it names the request in flight.
            ServiceCalled = "UpdateCardStatus";
            await CallWebService(async () => await ServiceManager.Current.Invoke<UpdateCardStatus>(cardStatusInput), false);
        }

        public async Task ReplaceCardAsync()
        {
            ServiceCalled = "ConsultaMorada";
            // The reply is stored by CallWebServiceSucceed, and the request below is built from
            // _addressData once this await returns.
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMorada>(new ConsultaMoradaInputData
            {
                conta = _currentCard.NrConta
            }), false);

            _replaceCardInputData = new ReplaceCardInputData
            {
                card = new ReplaceCardInputCard
                {
                    SubscriptionId = CAOnlineSession.Current.SubscriptionId,
                    old_card_number = _currentCard.NrCartao,
                    embossed_name = _currentCard.NomeCliente,
                    mailing_address_line_1 = _addressData.moradaLinha1,
                    mailing_address_line_2 = _addressData.moradaLinha2,
                    mailing_city = _addressData.localidade,
                    mailing_zip_code = _addressData.codigoPostal,
                    mailing_country_code = _addressData.pais
                }
            };

            var address = _addressData.moradaLinha1 + " " + (_addressData.moradaLinha2 ?? string.Empty) + "\n" +
                          _addressData.codigoPostal;

            // Stores the formatted address in the shared CmdPCRCache.
            EvreTor.Instance.CmdPCRCache.CardDetailsCardShippingAddress = address;

            ServiceCalled = "ReplaceCard";
            // This call may reply with a challenge, which CallWebServiceSucceed sends on to the
            // challenge screen; the indicator is hidden once the call returns.
            await CallWebService(async () => await CallTransactionWebService(_replaceCardInputData), false);
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        #endregion

        #region Help

        public override void ShowHelp()
        {
            var title = LanguageService["Message_cancel_card_info_title", "!Informação!", TextResource.MESSAGE];
            var msg = LanguageService["Message_cancel_card_info_text",
                "!Seleccione o motivo para cancelar o cartão e indique se pretende um novo cartão. Alertamos que o pedido de novo cartão poderá ter um custo de substituição. Consulte o preçário em vigor em (https://www.bank.example/institucional/precario)!", TextResource.MESSAGE];

            // The close-button label falls back to an empty string when the key is missing.
            NavigationService.ShowInformationPopup(title, msg,
                LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), true);
        }

        #endregion
    }
}
