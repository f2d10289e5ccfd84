/*
 * Lists the accounts from CmdPCRCache, sorted by nickname or account number and each filled with
 * its IBAN. The picked account is stored in the cache, and then the card-request state is queried
 * for that account. The state decides what follows: "0" continues to the card-name step, "1"
 * offers to replace a cancelled card, "2" warns that a request is already in progress, and a
 * result with an error shows an alert and goes back. Replacing a card first looks up the account's
 * address through the shared _addressData field. It then caches the date and the shipping address
 * and sends a ReplaceCard request. If a challenge comes back, the challenge screen resends the
 * stored request and routes its result to CallWebServiceSucceed.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;
using meltania.Proxies;
using meltania.Proxies.Cartoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    public class CmdPCRAssociateAccViewModel : CmdBaseCRAssociateAccViewModel
    {
        private ConsultaCartoesOutputCartao _currentCard;
        /// <summary>
        /// Kept in a field so the parameterless CallTransactionWebService overload, used by the
        /// challenge screen, can resend the exact request built in ReplaceCardAsync.
        /// </summary>
        private ReplaceCardInputData _replaceCardInputData;
        /// <summary>
        /// Written only by CallWebServiceSucceed when an address result arrives, and cleared before
        /// each lookup so a stale address is never reused.
        /// </summary>
        private ConsultaMoradaOutputData _addressData;

        /// <summary>
        /// Indexes match the cell indexes passed to OnCellPicked, so the list must not be reordered
        /// after it is shown.
        /// </summary>
        public List<ConsultaContasAssociadasV2ContaData> DataSource;
        public Card SelectedCard;

        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRAssociateNav;
        public override string SelectAccountText => LanguageService["Message_cmd_pcr_associate_acc_physical_label", "!Seleccione conta a associar ao cartão físico.!", TextResource.MESSAGE];
        public override string InformationTitle => LanguageService["Message_cmd_pcr_account_infotitle", "!Informação!", TextResource.MESSAGE];
        public override string InformationText => LanguageService["Message_cmd_pcr_account_infodescription", "!Ao seleccionar a conta DO, para prosseguir com o pedido de cartão, deve confirmar o pedido, sendo-lhe posteriormente solicitado que:\n- Indique o nome a gravar;\n- Leia e aceite as condições contratuais; e\n- Valide a morada de recepção.!", TextResource.MESSAGE];

        public string SelectAccountTextAccount => LanguageService["Message_cmd_vcr_associate_IBAN_fixed_msg_label", "!IBAN!", TextResource.MESSAGE];

        public CmdPCRAssociateAccViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_cardlist_title", "!Pedido de Cartão!", TextResource.MESSAGE];

            // The selected card must already be in the cache when this view model is built;
            // otherwise reading ImageURL throws.
            SelectedCard = EvreTor.Instance.CmdPCRCache.SelectedCard;
            DataSource = new List<ConsultaContasAssociadasV2ContaData>();
            CardImageUrl = SelectedCard.ImageURL;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("pcrassociateaccount");
            
            base.ViewWillAppear();
        }

        public override void OnCellPicked(int index)
        {
            // The index must lie within DataSource.
            var account = DataSource[index];

            EvreTor.Instance.CmdPCRCache.SelectedAccount = account;
            // The cache is updated before the event fires, so listeners that check IsValid already
            // see the new selection.
            OnCellPickedEvent?.Invoke(this, EventArgs.Empty);
        }

        public override async Task NavigateNextAsync()
        {
            // SelectedAccount must be non-null, which IsValid ensures. CardTypes must also contain
            // at least one entry with a non-empty CardTypeCode, because FirstOrDefault returns
            // null otherwise.
            ConsultaEstadoPedidoCartaoInputData request = new ConsultaEstadoPedidoCartaoInputData
            {
                NrConta = EvreTor.Instance.CmdPCRCache.SelectedAccount.AccountNumber,
                SubscriptionId = EvreTor.Instance.CurrentSubscription,
                TipoCartao =
                    EvreTor.Instance.CmdPCRCache.CardTypes
                        .FirstOrDefault(c => !string.IsNullOrEmpty(c.CardTypeCode)).CardTypeCode
            };

            ServiceCalled = "ConsultaEstadoPedidoCartao";
            // The ConsultaEstadoPedidoCartaoOutputData result arrives in CallWebServiceSucceed and
            // is handled there by HandleCardPendingStateOutput.
            await CallWebService(async () => await ServiceManager.Current.Invoke<Core.Services.Cartoes.ConsultaEstadoPedidoCartao>(request), true, string.Empty);
        }

        public override void NavigateBack()
        {
            base.NavigateBack();
            // The selection is cleared after the base navigation, so coming back to this screen
            // starts with no account chosen and IsValid is false.
            EvreTor.Instance.CmdPCRCache.SelectedAccount = null;
        }

        public override async Task CreateDataList()
        {
            // The sort key is NickName, falling back to AccountNumber when there is no nickname.
            // An account with no nickname and number "0002" is therefore sorted by "0002" next to
            // nicknames such as "Casa". ValidAccounts must be non-null, because the foreach below
            // would throw on a null list.
            List<ConsultaContasAssociadasV2ContaData> orderedContas = EvreTor.Instance.CmdPCRCache.ValidAccounts?.OrderBy(x => x.NickName ?? x.AccountNumber).ToList();
            foreach (ConsultaContasAssociadasV2ContaData account in orderedContas) 
            {
                // Each IBAN lookup is awaited one after another, so the time grows with the number
                // of accounts.
                account.IBAN = await GetCurrentAccountIBANAsync(account.AccountNumber);
            }
            // DataSource is swapped only after every IBAN is filled, so the view never binds a
            // half-filled list.
            DataSource = orderedContas;
            RaiseAllPropertiesChanged();
        }

        public override bool IsValid() => EvreTor.Instance.CmdPCRCache.SelectedAccount != null;

        private void HandleCardPendingStateOutput(ConsultaEstadoPedidoCartaoOutputData consultaEstadoPedidoCartao)
        {
            // An error result shows an alert whose button goes back, and the state value is not
            // read.
            if (consultaEstadoPedidoCartao.HasError)
            {
                string confirmBtnAssociatedWarningMessageLabel = LanguageService["Controls_Label_btnNeutral",
                    string.Empty, TextResource.CONTROLS];
                string cardInProgressErrorLabel =
                    LanguageService["Message_cmd_pcr_card_in_proccess_error_information",
                        "!O serviço está temporariamente indisponível. Por Favor, tente mais tarde.!",
                        TextResource.MESSAGE];
                AlertsService.ShowAlert(string.Empty, cardInProgressErrorLabel,
                    confirmBtnAssociatedWarningMessageLabel, () => NavigationService.GoBack(), true);
            }
            else
            {
                // Any state other than "0", "1" or "2" does nothing, leaving the user on this
                // screen.
                switch (consultaEstadoPedidoCartao.Estado)
                {
                    case "0":
                        RequestNewCard();
                        break;

                    case "1":
                        CheckAndReplaceCard(consultaEstadoPedidoCartao.NrCartao, consultaEstadoPedidoCartao.NomeCliente);
                        break;

                    case "2":
                        ShowPreviousCardRequestWarning();
                        break;

                    default:
                        break;
                }
            }
        }

        private void RequestNewCard()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRAssociateNav, AnalyticsEvents.CmdPCRCardNameNav);
            NavigationService.GoToCmdRequestCardName();
        }

        private void CheckAndReplaceCard(string cardNumber, string clientName)
        {
            // State "1" with no card number shows an alert only and stays on this screen.
            if (string.IsNullOrEmpty(cardNumber))
            {
                string confirmBtnAssociatedWarningMessageLabel = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                string cancelledCard = LanguageService["Message_cmd_pcr_cancelled_card_text", "!Não é possível pedir cartão para esta conta. Por favor contacte a Linha Directa.!", TextResource.MESSAGE];
                AlertsService.ShowAlert(string.Empty, cancelledCard, confirmBtnAssociatedWarningMessageLabel, null, true);
            }
            else
            {
                string message = LanguageService["Message_cmd_pcr_replace_card_confirm", "!A conta selecionada já tem um cartão que está cancelado. Deseja pedir um cartão de substituição?!", TextResource.MESSAGE];
                string lbCancel = LanguageService["Controls_cmd_ac_dialog_cancel_negative", "!Não!", TextResource.CONTROLS];
                string lbContinue = LanguageService["Controls_cmd_ac_dialog_cancel_positive", "!Sim!", TextResource.CONTROLS];

                // Runs only when the positive button is pressed; the negative button has no
                // action.
                Action posAction = async () => await ReplaceCardAsync(cardNumber, clientName);
                AlertsService.ShowConfirmation(string.Empty, message, lbCancel, null, lbContinue, posAction);
            }
        }

        private void ShowPreviousCardRequestWarning()
        {
            string confirmBtnAssociatedWarningMessageLabel = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            string alertDescriptionPart1 = LanguageService["Message_cmd_pcr_card_in_proccessdescription", "!De momento já se encontra um cartão em processo!", TextResource.MESSAGE];
            AlertsService.ShowAlert(string.Empty, alertDescriptionPart1, confirmBtnAssociatedWarningMessageLabel, null, true);
        }

        /// <summary>
        /// Steps must stay in this order. ConsultaMorada fills _addressData through
        /// CallWebServiceSucceed before the replacement request reads it. If that lookup fails and
        /// _addressData stays null, the flow stops before the request is built.
        /// </summary>
        private async Task ReplaceCardAsync(string cardNumber, string clientName)
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
            
            // Queremos apresentar a mensagem de sucesso, pedindo a data e a morada do utilizador.
            _addressData = null;
            ServiceCalled = "ConsultaMorada";
            await CallWebService(async () => await ServiceManager.Current.Invoke<Core.Services.ConsultaMorada>(new Core.Input.ConsultaMoradaInputData
            {
                conta = EvreTor.Instance.CmdPCRCache.SelectedAccount.AccountNumber,
            }), false, string.Empty);

            if (_addressData == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                return;
            }

            _replaceCardInputData = new ReplaceCardInputData
            {
                card = new ReplaceCardInputCard
                {
                    SubscriptionId = meltania.Security.CAOnlineSession.Current.SubscriptionId,
                    old_card_number = cardNumber,
                    embossed_name = clientName,
                    mailing_address_line_1 = _addressData.moradaLinha1,
                    mailing_address_line_2 = _addressData.moradaLinha2,
                    mailing_city = _addressData.localidade,
                    mailing_zip_code = _addressData.codigoPostal,
                    mailing_country_code = _addressData.pais
                }
            };

            // The current date and the address built below are cached before the request is sent.
            EvreTor.Instance.CmdPCRCache.CardDetailsCardDate = VMFormatter.Date(DateTime.Now);
            string address = _addressData.moradaLinha1 + " " + (_addressData.moradaLinha2 ?? string.Empty) + "\n" + _addressData.codigoPostal;
            EvreTor.Instance.CmdPCRCache.CardDetailsCardShippingAddress = address;

            // Goes through CallWebService so the result reaches CallWebServiceSucceed: a success
            // opens the success screen and a challenge opens the challenge screen.
            await CallWebService(async () => await CallTransactionWebService(_replaceCardInputData), false, string.Empty);
            
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaEstadoPedidoCartaoOutputData consultaEstadoPedidoCartaoOutputData:
                {
                    HandleCardPendingStateOutput(consultaEstadoPedidoCartaoOutputData);
                    break;
                }
                case ConsultaMoradaOutputData consultaMoradaOutputData:
                {
                    // This is the value ReplaceCardAsync checks after the address lookup returns.
                    _addressData = consultaMoradaOutputData;
                    break;
                }
                case ChallengePositionsData _:
                {
                    // A challenge can come back from the ReplaceCard request; it is passed on to
                    // the challenge screen.
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                }
                case SucessData successData:
                {
                    // The analytics origin is the card-details screen, not this one.
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRCardDetailsNav, AnalyticsEvents.CmdPCRUserCardSuccessNav);
                    NavigationService.GoToCmdPCRUserCardSuccess();
                    break;
                }
                default:
                {
                    base.CallWebServiceSucceed(output);
                    break;
                }
            }
        }

        /// <summary>
        /// Always calls ReplaceCard, whatever the input. challengeData is null on the first send
        /// and set when the challenge screen resends.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<Core.Services.Cartoes.ReplaceCard>(
                        input,
                        challengeData);
        }

        /// <summary>
        /// Resends _replaceCardInputData, so ReplaceCardAsync must have built it before any
        /// challenge is answered.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(_replaceCardInputData, challengeData);
        }

        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var _challengeData = output as ChallengePositionsData;

            // The challenge screen receives the resend method, NavigateBack as its back action and
            // CallWebServiceSucceed to handle the result.
            NavigationService.GoToChallenge(
                 _challengeData,
                 CallTransactionWebService,
                 NavigateBack,
                 CallWebServiceSucceed,
                 true);
        }
                
        public override void CallWebServiceFailed(ErrorData error)
        {
            // The indicator is hidden before the base handler runs, so it does not stay over the
            // error. A SIMPLE error then calls this class's NavigateBack, which also clears the
            // cached account.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            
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
        
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Exceptions also hide the indicator, because ReplaceCardAsync returns early without
            // hiding it on this path.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            
            base.CallWebServiceFailed(ex, invalidateApplication);
        }
    }
}
