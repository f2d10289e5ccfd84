/*
 * Shows the summary of a card top-up payment. The amount comes from the current transaction's
 * PagamentoServicosData, and the account, entity, reference and masked card number come from the
 * selected card and account. While the list is built, an entity-designation lookup runs.
 * CallWebServiceSucceed picks up its EntityDescriptionData reply and writes it into the entity row
 * already in the list, which at first shows the card's raw entity value. The payment itself goes
 * through CallTransactionWebService to the card top-up service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using DorroVan;
using AlriTo.Core.Data;
using MelraTia.Core.Services;
using AlriTo.Core.Services;
using MelraTia.Core.Language;
using AlriTo.Core.Utils;
using meltania.Proxies;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.App
{
    public class ChargeBeFreeResumeViewModel : TransactionResumeViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CardBeFreeResumeNav;

        /// <summary>
        /// Kept as a property so the lookup reply can replace its subtitle after the row is already
        /// in DataList.
        /// </summary>
        private VMListEntrySubtitle EntityEntry { get; set; }

		public ChargeBeFreeResumeViewModel() : base (Core.ViewModels.Base.TransactionType.ChargeBeFreeMethod)
		{
			Title = LanguageService["Ecra_Title_CarregamentoCartao", "!Carregamento Cartão!", TextResource.ECRAS];
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// CreateDataList is async void, so ViewDidLoad returns at its first await, before the
			// closing spacer and UpdateView run.
			CreateDataList();
		}

        /// <summary>
        /// Calls the transaction web service.
        /// </summary>
        /// <returns>The transaction web service.</returns>
        /// <param name="inputData">Input data.</param>
        public async override Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null)
        {
            // Logs the service-called analytics event for this screen, then forwards the input and
            // optional challenge data unchanged and returns the service output.
            EvreTor.Instance.AnalyticsService.ServiceCalled($"{AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.CellPhoneServicePayment, AnalyticsScreenName)}", AnalyticsScreenName);
            return await ServiceManager.Current.Invoke<PagamentoServicosCarregamentoCartao>(inputData, challengeData);
        }

		public override void ViewWillAppear()
		{
            EvreTor.Instance.LocationID = GetLocationIDString("cardchargebefreeresume");
            base.ViewWillAppear();
		}

        /// <summary>
        /// Creates the data list.
        /// </summary>
        public async override void CreateDataList()
        {
            base.CreateDataList();

			// Both flags are copied from TransactionManager before any row is added.
			TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            //TOP LIST
            DataList.List.Add(new VMListEntryEmpty(3));

            string amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            string accountNumberTitle = LanguageService["Controls_Label_lblNumeroContaOrigem", "!Número de conta de origem!", TextResource.CONTROLS];
            string entityTitle = LanguageService["Controls_Label_lblEntidade", string.Empty, TextResource.CONTROLS];
            string referenceTitle = LanguageService["Controls_Label_lblReferencia", string.Empty, TextResource.CONTROLS];

            string cardNumberTitle = LanguageService["Controls_Label_lblNCartao_Colon", "!Nº CARTÃO!", TextResource.CONTROLS];

            //DETAIL DATA

            string freePricingTitle = LanguageService["Controls_Label_lblPrecarioPagamentoServicos", string.Empty, TextResource.CONTROLS];

            //vm data list
            PagamentoServicosData pagamentoServicosData = TransactionManager.Current.TransactionData as PagamentoServicosData;
            // TransactionData must be a PagamentoServicosData and CardData must be set, because
            // both are dereferenced below without checks.
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            // here we'll use just a entity label becouse we are waiting for a web service call
            EntityEntry = new VMListEntrySubtitle(entityTitle, card.EntidadeMB, PresentationType.Text);

            //TOP LIST
            DataList.List.Add(new VMListEntrySubtitle(amountTitle, DorroVan.VMFormatter.ToAmountFormat(pagamentoServicosData.TAMT), PresentationType.Amount));
            DataList.List.Add(new VMListEntrySubtitle(accountNumberTitle, AccountsManager.SelectedAccount.AccountNumber, PresentationType.Text));
            DataList.List.Add(EntityEntry);
            DataList.List.Add(new VMListEntrySubtitle(referenceTitle, card.ReferenciaMB, PresentationType.Text));

            // Only the masked form from CardHelper.ProtectCard is shown.
            string dotedCardNumber = Core.ViewModels.Cards.CardHelper.ProtectCard(card.NrCartao);
            DataList.List.Add(new VMListEntrySubtitle(cardNumberTitle, dotedCardNumber, PresentationType.Text));

            DataList.List.Add(new VMListEntryDetail(freePricingTitle, 1, EntryDetailType.Detail));

            ServiceCalled = "ConsultaDesignacaoEntidade";
            // The lookup is sent the transaction data, and its EntityDescriptionData reply is
            // handled in CallWebServiceSucceed below rather than read here.
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaDesignacaoEntidade>(pagamentoServicosData), true);

            // Added only after the lookup has finished, so the closing spacer and UpdateView come
            // after the entity update.
            DataList.List.Add(new VMListEntryEmpty(2));

            UpdateView();
        }

        public override void TranscationCompletedSucceed(SucessData output)
        {
            // The card's own balance changes too, so its cached one is dropped with the account's.
            BalanceManager.RemoveEntryForAccount(CardManager.Instance.CardData.NrConta);
            base.TranscationCompletedSucceed(output);
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // Only an EntityDescriptionData with a non-null EntityDescription counts as the lookup
            // reply. Any other output, including one without a description, goes to base handling.
            if ((output as EntityDescriptionData)?.EntityDescription != null)
            {
                string entityName = (output as EntityDescriptionData).EntityDescription;

                EntityEntry.SubtitleLabel.Text = entityName;

                // The text is changed in place on a row that is already displayed, so the label
                // has to be told to refresh.
                EntityEntry.SubtitleLabel.UpdateComponent();
            }
            else
            {
                base.CallWebServiceSucceed(output);
            }
        }
    }
}
