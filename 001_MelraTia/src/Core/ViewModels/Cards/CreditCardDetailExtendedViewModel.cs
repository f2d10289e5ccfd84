/*
 * Shows the extended detail of a credit card. After the base loading, it awaits
 * GetCreditCardDetailsAndAvailableBalance. DefineEntriesForRequestData turns the card response
 * into a card display entry plus two blocks of label and value rows. The first block covers the
 * last closing date, payment modality, and overdue and minimum amounts, and the second covers the
 * next payment, the ATM deadline, and the payment entity and reference. Dates pass through
 * VMFormatter.Date and amounts through VMFormatter.ToAmountFormat, while the remaining fields are
 * shown as received.
 */
using System;
using System.Collections.Generic;

using AlriTo.Core.Data;

using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;

using meltania.Proxies;

using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CreditCardDetailExtendedViewModel : CardBaseViewModel
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.CardsDetailExtendedNav; } }

        public CreditCardDetailExtendedViewModel()
        {
            Title = LanguageService["Menu_Title_DetalheCartao",
                "!Detalhe do cartão!",
                TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("creditcarddetailextended");
            base.ViewWillAppear();
        }

        public async override void CreateDataList()
        {
            // base.CreateDataList runs first, so the spacer added below follows whatever the base
            // placed in DataList.
            base.CreateDataList();

            // The spacer and UpdateView wait for the card details, so the screen refreshes once
            // the data is present.
            await GetCreditCardDetailsAndAvailableBalance();

            // add spacer
            DataList.List.Add(new VMListEntryEmpty(2));

            UpdateView();
        }

        protected override void DefineEntriesForRequestData(CartaoCreditoRequestData cartaoCreditoRequestData)
        {
            // card info 
            DefineFlipViewListEntry(cartaoCreditoRequestData, true, true, CardManager.Instance.HasPermanentAccount);

            // first block
            ListFirstInformationBlock = new List<VMListEntry>();

            // balance info
            ListFirstInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblDataUltimoFecho",
                                                                            "!Data último fecho!",
                                                                            TextResource.CONTROLS],
                                                                            VMFormatter.Date(cartaoCreditoRequestData.DataUltimoFecho),
                                                                            SubtitleInlineType.Standard));

            // Shown raw; it is the same ModalidadeActualPagamento field that the change-payment
            // page compares selections against.
            ListFirstInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblModalidadePagamento",
                                                                            "!Modalidade de Pagamento!",
                                                                            TextResource.CONTROLS],
                                                                             cartaoCreditoRequestData.ModalidadeActualPagamento,
                                                                             SubtitleInlineType.Standard));

            // The overdue amount is shown in the same amount format as the other monetary fields.
            ListFirstInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblPagamentoAtraso",
                                                                            "!Pagamento em atraso!",
                                                                            TextResource.CONTROLS],
                                                                             VMFormatter.ToAmountFormat(cartaoCreditoRequestData.PagamentoAtraso),
                                                                             SubtitleInlineType.Standard));

            // The minimum payment goes through the same amount formatting as the other money rows.
            ListFirstInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblPagamentoMinimoObrigatorio",
                                                                            "!Pagamento mínimo obrigatório!",
                                                                            TextResource.CONTROLS],
                                                                             VMFormatter.ToAmountFormat(cartaoCreditoRequestData.PagamentoMinimoObrigatorio),
                                                                             SubtitleInlineType.Standard));

            // second block and last one
            ListSecondInformationBlock = new List<VMListEntry>();

            ListSecondInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblValorProximoPagamento",
                                                                            "!Valor próximo pagamento!",
                                                                            TextResource.CONTROLS],
                                                                             VMFormatter.ToAmountFormat(cartaoCreditoRequestData.ValorProximoPagamento),
                                                                             SubtitleInlineType.Standard));

            ListSecondInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblDataProximoPagamento",
                                                                            "!Data próximo pagamento!",
                                                                            TextResource.CONTROLS],
                                                                             VMFormatter.Date(cartaoCreditoRequestData.DataProximoPagamento),
                                                                             SubtitleInlineType.Standard));

            // The ATM deadline row reads DataLimitePagamento, which is separate from the next
            // payment date above it.
            ListSecondInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblDataLimitePagamentoATM",
                                                                        "!Data Limite de Pagamento ATM!",
                                                                        TextResource.CONTROLS],
                                                                         VMFormatter.Date(cartaoCreditoRequestData.DataLimitePagamento),
                                                                         SubtitleInlineType.Standard));

            // The entity and the reference below are shown exactly as received, with no
            // formatting.
            ListSecondInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblEntidade",
                                                                            "!Entidade!",
                                                                            TextResource.CONTROLS],
                                                                             cartaoCreditoRequestData.EntidadeMB,
                                                                             SubtitleInlineType.Standard));

            ListSecondInformationBlock.Add(new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblReferencia",
                                                                            "!Referência!",
                                                                            TextResource.CONTROLS],
                                                                             cartaoCreditoRequestData.ReferenciaMB,
                                                                             SubtitleInlineType.Standard));
        }
    }
}
