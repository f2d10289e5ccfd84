/*
 * Shows a credit card's active campaigns. For credit cards, CreateDataList runs the card detail
 * and campaign calls in parallel; for other cards it adds balance rows. CallWebServiceSucceed
 * turns the campaign reply into NextMonthPaymentEntry and ListCampaigns, which CreateDataList lays
 * out under the card display. The list is rebuilt from a new instance on each call.
 */
using System;
using System.Collections.Generic;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.ViewModels;
using DorroVan;
using MelraTia.Core.Services;
using System.Threading.Tasks;
using MelraTia.Core.Utils;
using meltania.Proxies;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Base;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardCampaignsViewModel: CardBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CardCampaignNav;

        public VMListEntryCardChart ChartEntry;

        public CAListEntryCardMovement CardMovementEntry;

        public VMListEntrySubtitleInline NextMonthPaymentEntry;

        public List<CAListEntryCardCampaignItem> ListCampaigns;

        public string LastStatementNo;

        public CardCampaignsViewModel() : base()
        {
            Title = LanguageService["Menu_Title_DetalheCampanhas", "!Detalhe de Campanhas!", TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cardcampaigns");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Being async void, it cannot be awaited; the rows appear only when UpdateView is reached
        /// after the service calls finish.
        /// </summary>
        public async override void CreateDataList()
        {
            DataList = new VMUIComponentList<VMListEntry>();

            var card = CardManager.Instance.CardData;

            if(CardHelper.HasCreditCardProperties(card.NrCartao))
            {
                var creditCardData = new ConsultaDetalheContasCampanhaData()
                {
                    NrContaCartao = card.NrContaCartao
                };

                this.ServiceCalled = "ConsultaDetalheContasCampanha";
                async Task<OutputData> getCreditCampaigns() => await ServiceManager.Current.Invoke<Core.Services.ConsultaDetalheContasCampanha>(creditCardData);

                try
                {
                    ShowProgress("");
                    // Both calls get false for progress handling, so the single ShowProgress above
                    // and the HideProgress in finally cover both, even when one fails.
                    var taskGetCreditCardDetail = CreateGetCreditCardDetailTask(card, false);
                    var taskGetCreditCampaign = CallWebService(getCreditCampaigns, false);

                    await Task.WhenAll(new Task[] { taskGetCreditCardDetail, taskGetCreditCampaign });
                }
                finally
                {
                    HideProgress();
                }
            }
            else
            {
                await AddBalanceListEntries();
            }

            // Inserted at index 0, so the card display comes first even though it is added after
            // the balance rows.
            DefineAndAddCardDisplayListEntry(card);

            if(NextMonthPaymentEntry != null)
            {
                DataList.List.Add(NextMonthPaymentEntry);
            }

            string titleText = LanguageService["Controls_Label_lblDadosCampanhas", "!Dados das campanhas!", TextResource.CONTROLS];
            VMListEntryDetail title = new VMListEntryDetail(titleText, 1, EntryDetailType.DEFAULT_FEEDBACK);
            DataList.List.Add(title);

            // With no campaign reply or an empty list, a no-campaigns message takes the place of
            // the items.
            if(ListCampaigns != null && ListCampaigns.Count > 0)
            {
                foreach(CAListEntryCardCampaignItem item in ListCampaigns)
                {
                    DataList.List.Add(item);
                }
            }
            else
            {
                VMListEntryDetail noMovementsDetailEntry = new VMListEntryDetail(LanguageService["Ecra_Message_No_Campaign_Entries", "!Não existem campanhas activas!", TextResource.MESSAGE], 1, EntryDetailType.MESSAGE);
                DataList.List.Add(noMovementsDetailEntry);
            }

            UpdateView();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case ConsultaDetalheContasCampanhaRequestData campaingData:

                    // The next-payment row is created only for a positive total.
                    if(campaingData.MontanteTotalProximoPagamento > 0)
                    {
                        var titleNextMethPayment = LanguageService["Controls_Label_lblProximoPagamentoMensal", "!Próximo pagamento mensal!", TextResource.CONTROLS];
                        NextMonthPaymentEntry = new VMListEntrySubtitleInline(titleNextMethPayment, VMFormatter.ToAmountFormat(campaingData.MontanteTotalProximoPagamento), SubtitleInlineType.PURCHASE_PAY, "information_icon");     
                    }

                    // ListCampaigns is replaced on each reply, with one item per DetalheContas
                    // entry.
                    ListCampaigns = new List<CAListEntryCardCampaignItem>();
                    foreach(ConsultaDetalheContasCampanhaDetalhe detalheConta in campaingData.DetalheContas)
                    {
                        ListCampaigns.Add(new CAListEntryCardCampaignItem(detalheConta));
                    }

                    break;
                default:
                    break;
            }
        }

    }
}
