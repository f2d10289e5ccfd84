/*
 * Builds the list of operations offered for the card in CardManager.Instance.CardData, choosing
 * entries from its card number and designation. ViewWillAppear sets the location ID, runs the
 * base, rebuilds the list with CreateDataList, then fetches teen clients for GR8 cards. For cards
 * that take the full branch, CreateDataList awaits an account-data call before adding its fixed
 * entries. CallWebServiceSucceed sorts service outputs by type and appends a permanent-account
 * transfer entry, or a teen entry when a returned client's full card number matches the current
 * card. Every action entry is built by GetGenericEntry, which checks UnavailableOperations only
 * when the entry is tapped.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelraTia.Core.Utils;
using DorroVan;
using MelraTia.App;
using AlriTo.Core.Data;
using MelraTia.Core.Output;
using MelraTia.Core.Enum;
using MelraTia.Core.Language;
using MelraTia.Core.Services;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardOperationsViewModel : BrilaTia
    {
        /// <summary>
        /// Invoked near the end of CreateDataList, after all entries added there and before
        /// UpdateView, so a subscriber acts on the list before the view refreshes.
        /// </summary>
        public EventHandler OnAddCardWalletManagement;

        public override string AnalyticsScreenName => AnalyticsEvents.CardOperationsNav;

        public CardOperationsViewModel()
        {
            BackNavigationEnable = true;
            // Spaces are removed from the designation before it is passed with the full card data,
            // so a designation with inner spaces is looked up as one joined word.
            Title = CardHelper.GetCardName(CardManager.Instance.CardData.DesignacaoCartao.Replace(" ", string.Empty), CardManager.Instance.CardData);
        }

        /// <summary>
        /// Being async void, this returns to its caller at the first incomplete await, and an
        /// exception thrown after that point is not delivered to the caller.
        /// </summary>
        public async override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cardoperations");
            
            base.ViewWillAppear();
            // CreateDataList is async void and is not awaited, so GetTeens can start while
            // CreateDataList is still waiting on its account-data call, and the order in which
            // both append entries is not fixed here.
            CreateDataList();
            await GetTeens();
        }
        
        /// <summary>
        /// Does nothing unless IsGR8 accepts the designation.
        /// </summary>
        private async Task GetTeens()
        {
            if (CardHelper.IsGR8(CardManager.Instance.CardData.DesignacaoCartao))
            {
                // Clearing first means no teen from an earlier card stays selected unless the new
                // response contains a client for this card.
                TeenHelper.ClearSelected();
                EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.TeensList, ServiceNames.GetCatClients);
                // The as cast gives null when the invoked result is of another type; matching
                // outputs reach the GetClientsTorvaBexOutputData case of CallWebServiceSucceed.
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetClientsTorvaBex>() as GetClientsTorvaBexOutputData, true);
            }
        }
        
        public async void GetAllTeens()
        {
        }

        /// <summary>
        /// Layout: one leading empty entry, then exactly one of three branches, then movement
        /// entries that depend on credit and debit properties, then the wallet hook and a view
        /// refresh.
        /// </summary>
        public override async void CreateDataList()
        {
            base.CreateDataList();
            DataList.List.Add(new VMListEntryEmpty(2));
            // The BeFree check comes first, so a BeFree card never reaches the co-branded or
            // credit checks.
            if (CardHelper.IsBefree(CardManager.Instance.CardData.NrCartao))
            {
                DataList.List.Add(GetBeFreeCardEntry());
            }
            else if (CardHelper.GetCardType(CardManager.Instance.CardData.NrCartao).Equals(CardHelper.CardType.CoBranded) ||
                     !CardHelper.HasCreditCardProperties(CardManager.Instance.CardData.NrCartao))
            {
                DataList.List.Add(GetResumeExtractListEntry());
            }
            else
            {
                var cardManagementData = new DadosContaCartaoData
                {
                    NrContaCartao = CardManager.Instance.CardData.NrContaCartao
                };
                // ServiceCalled is recorded before the call is made.
                ServiceCalled = nameof(Services.ConsultaDadosContaCartao);
                // Because this is awaited, the six entries below are added only after the call
                // completes; where they land relative to an entry added on success depends on when
                // CallWebServiceSucceed runs.
                await CallWebService(async () => await ServiceManager.Current.Invoke<Services.ConsultaDadosContaCartao>(cardManagementData), true);
                DataList.List.AddRange(new List<VMListEntry>
                {
                    GetTransferDOEntry(),
                    GetCampaignDetailsEntry(),
                    GetChangePaymentMethodEntry(),
                    GetPaymentCardListEntry(),
                    GetExtendedCardDetailsListEntry(),
                    GetResumeExtractListEntry()
                });
            }

            // Computed once and passed to both builders so each can pick a credit- or
            // debit-specific label instead of the shared one.
            var hasBothCreditAnDebitProperties = CardHelper.HasBothCreditAndDebitProperties(CardManager.Instance.CardData.NrCartao);
            // A card with both properties gets two movements entries under the same operation id,
            // told apart by the flag passed to GoToCardMovements.
            if (CardHelper.HasCreditCardProperties(CardManager.Instance.CardData.NrCartao))
            {
                DataList.List.Add(GetCreditCardEntry(hasBothCreditAnDebitProperties));
            }
            // The PIN request and cancel entries are added only for cards with debit properties.
            if (CardHelper.HasDebitCardProperties(CardManager.Instance.CardData.NrCartao))
            {
                DataList.List.Add(GetDebitCardEntry(hasBothCreditAnDebitProperties));
                DataList.List.Add(GetAskPinEntry());
                DataList.List.Add(GetCancelCardEntry());
            }

            OnAddCardWalletManagement?.Invoke(this, EventArgs.Empty);
            UpdateView();
        }
        
        /// <summary>
        /// Dispatches on the runtime type of the output; only the two known types are handled here,
        /// the rest go to the base.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case DadosContaCartaoRequestData outputData:
                {
                    // When ContaPermanente is null the flag is left as it was and no entry is
                    // added.
                    if (outputData.Dados.ContaPermanente != null)
                    {
                        CardManager.Instance.HasPermanentAccount = true;
                        DataList.List.Add(GetTransferPermanentAccountListEntry());
                    }

                    break;
                }

                case GetClientsTorvaBexOutputData teenData:
                {
                    // Each client whose full card number equals the current one is selected,
                    // appended and followed by a refresh; with two matches, two entries are added
                    // and the last match stays selected.
                    foreach (var item in teenData.ClientsTorvaBexData)
                    {
                        if (item.NrCartaoCompleto != CardManager.Instance.CardData.NrCartao) continue;

                        TeenHelper.SetSelected(item);
                        DataList.List.Add(GetGR8Entry());
                        UpdateView();
                    }
                    break;
                }

                default:
                {
                    // Any other output clears the permanent-account flag before the base handles
                    // it.
                    CardManager.Instance.HasPermanentAccount = false;
                    base.CallWebServiceSucceed(output);
                    break;
                }
            }
        }

        private VMListEntryActionListType GetCancelCardEntry()
        {
            var text = LanguageService["Menu_Title_BlockCard", "!Cancelar Cartão!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) => NavigationService.GoToCancelCard();
            return GetGenericEntry(AppOperationId.CancelCard, text, onAvailable, false);
        }

        private VMListEntryActionListType GetBeFreeCardEntry()
        {
            var text = LanguageService["Ecra_Title_CarregamentoCartao", "!Carregamento Cartão!", TextResource.ECRAS];
            // Logs the navigation from this screen before opening the BeFree charge screen.
            EventHandler onAvailable = (sender, args) =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardBeFreeChargeNav);
                NavigationService.GoToChargeBeFree();
            };
            return GetGenericEntry(AppOperationId.CarregamentoCartao, text, onAvailable, false);
        }

        private VMListEntryActionListType GetTransferDOEntry()
        {
            var text = LanguageService["Menu_Title_TransferirDo", "!Transferir para depósito à ordem!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CreditCardTransferDONav);
                NavigationService.GoToCardTransferDo();
            };
            return GetGenericEntry(AppOperationId.TransferirDO, text, onAvailable);
        }
        
        private VMListEntryActionListType GetCampaignDetailsEntry()
        {
            var text = LanguageService["Menu_Title_CampanhasDetalhe", "!Detalhe das campanhas!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardCampaignNav);
                NavigationService.GoToCardCampaigns();
            };
            return GetGenericEntry(AppOperationId.DetalheCampanhas, text, onAvailable);
        }
        
        private VMListEntryActionListType GetChangePaymentMethodEntry()
        {
            var text = LanguageService["Menu_Title_MudarModalidadePagamento", "!Alterar modalidade de pagamento!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardChangePaymentMethodNav);
                NavigationService.GoToCardChangePaymentMethod();
            };
            return GetGenericEntry(AppOperationId.AlterarModalidadePagamento, text, onAvailable);
        }
        
        private VMListEntryActionListType GetPaymentCardListEntry()
        {
            var text = LanguageService["Menu_Title_PagamentoCartao", "!Pagamento do cartão!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardPaymentNav);
                NavigationService.GoToCardPayment();
            };
            return GetGenericEntry(AppOperationId.PagamentoCartao, text, onAvailable);
        }

        private VMListEntryActionListType GetExtendedCardDetailsListEntry()
        {
            var text = LanguageService["Menu_Title_DetalheCartao", "!Detalhe do cartão!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardsDetailNav);
                NavigationService.GoToCardDetailExtended();
            };
            return GetGenericEntry(AppOperationId.DetalheCartao, text, onAvailable);
        }

        private VMListEntryActionListType GetResumeExtractListEntry()
        {
            var text = LanguageService["Menu_Title_ResumoExtrato", "!Resumo do extracto!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                // The card filter is reset before the summary screen opens.
                CardManager.Instance.ResetFilter();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardStatementNav);
                NavigationService.GoToCardExtractResume();
            };
            return GetGenericEntry(AppOperationId.ResumoExtracto, text, onAvailable);
        }

        private VMListEntryActionListType GetDebitCardEntry(bool isCreditAndDebit)
        {
            // These lookups pass an empty string as the second argument, unlike the other entries.
            var text = isCreditAndDebit ? LanguageService["Menu_Title_VerMovimentosADebito", string.Empty, TextResource.MENUS] :
                                          LanguageService["Menu_Title_VerMovimentos", string.Empty, TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                CardManager.Instance.ResetFilter();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardMovementsNav);
                // Shares the MovimentosCartao id with the credit entry, so listing that id as
                // unavailable blocks both.
                NavigationService.GoToCardMovements(null, false);
            };
            return GetGenericEntry(AppOperationId.MovimentosCartao, text, onAvailable);

        }

        private VMListEntryActionListType GetCreditCardEntry(bool isCreditAndDebit)
        {
            var text = isCreditAndDebit ? LanguageService["Menu_Title_VerMovimentosACredito", string.Empty, TextResource.MENUS] :
                                          LanguageService["Menu_Title_VerMovimentos", string.Empty, TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                CardManager.Instance.ResetFilter();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CardMovementsNav);
                NavigationService.GoToCardMovements(null, true);
            };
            return GetGenericEntry(AppOperationId.MovimentosCartao, text, onAvailable);
        }

        private VMListEntryActionListType GetTransferPermanentAccountListEntry()
        {
            var text = LanguageService["Menu_Title_TransferirContaPrestacoes", "!Transferir para conta prestações!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardOperationsNav, AnalyticsEvents.CreditCardTransferPermanentNav);
                NavigationService.GoToCardTransferToPermanent();
            };
            return GetGenericEntry(AppOperationId.TransferirCP, text, onAvailable);
        }

        private VMListEntryActionListType GetAskPinEntry()
        {
            var text = LanguageService["Menu_Title_AskPinPhysicalCard", "!Pedir PIN!", TextResource.MENUS];
            // Unlike most entries, this action navigates without logging an analytics event.
            EventHandler onAvailable = (sender, args) => NavigationService.GoToCmdPCRAskPin();
            return GetGenericEntry(AppOperationId.AskPin, text, onAvailable);
        }

        /// <summary>
        /// Availability is checked when the entry is selected, not when it is built, so changes to
        /// UnavailableOperations after the list is created still take effect; the async lambda has
        /// no await and runs synchronously.
        /// </summary>
        private VMListEntryActionListType GetGenericEntry(AppOperationId id, string text, EventHandler onAvailable, bool censor = true) 
        {
            Func<Task> onSelected = async () =>
            {
                // Example: if UnavailableOperations contains TransferirDO, tapping that entry
                // shows the unavailable message with its own text and no navigation or analytics
                // happens.
                if (EvreTor.Instance.UnavailableOperations.ContainsKey(id)) ShowUnavailableMessage(text);
                else onAvailable.Invoke(this, EventArgs.Empty);
            };
            // The entry carries only the label; the second argument is an empty string.
            return new VMListEntryActionListType(text, string.Empty, onSelected, DorroVan.ActionListType.DefaultType, false); 
        }
        
        private VMListEntryActionListType GetGR8Entry()
        {
            var text = LanguageService["Menu_Title_gr8_torvabex", "!CA Teen!", TextResource.MENUS];
            EventHandler onAvailable = (sender, args) =>
            {
                // Relies on GetClientsTorvaBex success having selected a teen; the entry is only
                // added after SetSelected.
                var aux = TeenHelper.GetSelected();
                // The stored adhesion state is cast to a nullable int before mapping, so a missing
                // state is passed to MapState as null.
                var visualTeenState = VMListEntryCatTeens.MapState((int?)aux.EstadoAdesaoTorvaBex);

                // A mapped state other than these three navigates nowhere, yet CardOperations is
                // still added to ReturnListView below.
                switch (visualTeenState)
                {
                    case DorroVan.SubscriptionState.New:
                    {
                        EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.GR8Card, InteractionType.Button, InteractionNames.CreateSubscriptionCell);
                        NavigationService.GoToCatCoSubscriptionProcessOnBoarding();
                        EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.GR8Card, ScreenName.Onboarding);
                        // The QR code flag is reset for New and Pending but left unchanged for
                        // Active.
                        TeenHelper.QRCodeGenerated = false;
                        break;
                    }
                    case DorroVan.SubscriptionState.Pending:
                    {
                        EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.GR8Card, InteractionType.Button, InteractionNames.PendingSubscriptionCell);
                        NavigationService.GoToCatCoQrCodeConsult();
                        EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.GR8Card, ScreenName.QrCodePendingSubscription);
                        TeenHelper.QRCodeGenerated = false;
                        break;
                    }
                    case DorroVan.SubscriptionState.Active:
                    {
                        EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.GR8Card, InteractionType.Button, InteractionNames.ActiveSubscriptionCell);
                        NavigationService.GoToCatCoSubscriptionManagement();
                        EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.GR8Card, ScreenName.ActiveSubscriptionManagement);
                            break;
                    }
                }
                // Appended on every tap that reaches this action, whatever the state, so repeated
                // taps add repeated entries.
                TeenHelper.ReturnListView.Add(CatReturnView.CardOperations);

            };
            return GetGenericEntry(AppOperationId.TorvaBex, text, onAvailable, false);
        }
    }
}
