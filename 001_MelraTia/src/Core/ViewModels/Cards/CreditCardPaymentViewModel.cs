/*
 * Lets the user pay an amount towards a credit card. After the base loading, it awaits the card
 * details, adds an amount entry and a spacer, and wires up a confirm button. The button is green
 * only while the amount field has non-blank text. On click it checks again: it shows an alert when
 * the field is empty, or builds PagamentoCartaoCreditoData, stores it in TransactionManager and
 * opens the resume screen. DefineEntriesForRequestData shows the minimum and the month's payment
 * as of the last statement closing, and CallService submits the stored Data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CreditCardPaymentViewModel : CardBaseViewModel
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.CreditCardPaymentNav; } }

        /// <summary>
        /// Built only when confirm passes; CallService submits it, so it stays null until then.
        /// </summary>
        public PagamentoCartaoCreditoData Data { get; set; }

        public CreditCardPaymentViewModel()
        {
            Title = LanguageService["Menu_Title_PagamentoCartao",
                "!Pagamento do cartão!",
                TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardpayment");
            base.ViewWillAppear();
        }

        public async override void CreateDataList()
        {
            base.CreateDataList();

            // define method
            CreateCallServiceButton();

            // The amount entry is added after the awaited details, so it comes after the card
            // information in the list.
            await GetCreditCardDetailsAndAvailableBalance();

            // add amount entry to be handled
            DefineAndAddAmountEntry();

            // add spacer
            DataList.List.Add(new VMListEntryEmpty(2));

            UpdateView();
        }

        public override bool HasValidTextInput()
        {
            // Checks only for non-blank text; the numeric value is parsed from InputValue when
            // confirm is pressed, not here.
            return !String.IsNullOrWhiteSpace(AmountListEntry.InputTextField.Text) ? MakeConfirmButtonGreen() : MakeConfirmButtonDisabled();
        }

        void CreateCallServiceButton()
        {
            Func<Task> onClickEvent = () =>
            {
                return Task.Run(() =>
                {
                    // Evaluated again at click time, which also resets the button colour to match
                    // the current text.
                    if (!HasValidTextInput())
                    {
                        string neutralbutton = LanguageService["Controls_Label_btnNeutral",
                            string.Empty,
                            TextResource.CONTROLS];

                        string message = LanguageService["Ecra_Message_MontanteInvalido",
                            string.Empty,
                            TextResource.MESSAGE];

                        AlertsService
                            .ShowSuccess(string.Empty,
                                message,
                                neutralbutton,
                                null);
                    }
                    else
                    {
                        Data = new PagamentoCartaoCreditoData
                        {
                            IdCanal = "CA-Online",
                            NrCtaDO = CardManager.Instance.CardData.NrConta,
                            NrCtaCartao = CardManager.Instance.CardData.NrContaCartao,
                            Montante = VMFormatter.DecimalAmountFromString(AmountListEntry.InputTextField.InputValue),
                            NrCartao = CardHelper.ProtectCard(CardManager.Instance.CardData.NrCartao)
                        };

                        // set transaction manager
                        TransactionManager.Current.TransactionData = Data;

                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CreditCardPaymentNav, AnalyticsEvents.CreditCardPaymentResumeNav);

                        NavigationService.GoToCreditCardPaymentResume();
                    }
                });

            };

            CallServiceButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnConfirmar",
                                                    string.Empty,
                                                    TextResource.CONTROLS],
                OnClick = onClickEvent
            };
        }

        protected override void DefineEntriesForRequestData(CartaoCreditoRequestData cartaoCreditoRequestData)
        {
            // card info 
            DefineFlipViewListEntry(cartaoCreditoRequestData, false, true, false);

            // balance info
            ListFirstInformationBlock = new List<VMListEntry>
            {
                new VMListEntryDetail(LanguageService["Controls_Label_lblInformacaoUltimoFechoExtracto",
                                        "!Informação à data do último Fecho de Extracto!",
                                        TextResource.CONTROLS],
                                        1,
                                        EntryDetailType.Negative_Standard_Small),

                new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblMinimoPagar",
                                        "!Mínimo a Pagar!",
                                        TextResource.CONTROLS],
                                        VMFormatter.ToAmountFormat(cartaoCreditoRequestData.PagamentoMinimoObrigatorio),
                                        SubtitleInlineType.Standard),

                new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblValorPagarMes",
                                        "!Valor a Pagar no Mês!",
                                        TextResource.CONTROLS],
                                        VMFormatter.ToAmountFormat(cartaoCreditoRequestData.ValorProximoPagamento),
                                        SubtitleInlineType.Standard),
            };
        }

        protected override Task<OutputData> CallService(ChallengeData challengeData = null)
        {
            // Submits the Data built on confirm, passing through the optional challenge.
            return ServiceManager.Current.Invoke<TransferenciaCartaoCreditoPermanente>(Data, challengeData);
        }
    }
}
