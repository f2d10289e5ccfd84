/*
 * Builds the summary for changing a credit card's payment modality. It shows the requested
 * modality from the transaction's AlteracaoModalidadePagamentoCartaoCreditoData, the card's
 * account number, the masked card number and a note row. The list is built synchronously from
 * ViewDidLoad. Submitting goes through CallTransactionWebService to the modality-change service.
 * Leaving the completed summary clears CardManager's ActualPaymentModality.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using DorroVan;
using MelraTia.Core.Language;
using AlriTo.Core.Utils;
using meltania.Proxies;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using AlriTo.Core.Services;

namespace MelraTia.App
{
    public class CreditCardChangePaymentMethodResumeViewModel : TransactionResumeViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CreditCardChangeMethodResumeNav;

        public CreditCardChangePaymentMethodResumeViewModel() : base(Core.ViewModels.Base.TransactionType.CardChangePaymentMethod)
		{
			// The title is the selected card's designation, so CardManager.Instance.CardData must
			// be set before construction.
			Title = CardManager.Instance.CardData.DesignacaoCartao;
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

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
            // optional challenge data and returns the service output.
            EvreTor.Instance.AnalyticsService.ServiceCalled($"{AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.CreditCardPaymentMethodChange, AnalyticsScreenName)}", AnalyticsScreenName);
            return await ServiceManager.Current.Invoke<AlteracaoModalidadePagamentoCartaoCredito>(inputData, challengeData);
        }

        public override void ViewWillAppear()
		{
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardchangepaymentmethodresume");
            base.ViewWillAppear();
		}

        /// <summary>
        /// Creates the data list.
        /// </summary>
        public override void CreateDataList()
        {
            base.CreateDataList();

            //TOP LIST
            DataList.List.Add(new VMListEntryEmpty(5));

            // IsResumeFinal is set here and read again in ViewWillDisappear.
            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            //LIST ONE
            DataList.List.Add(new VMListEntryEmpty(3));

            //LABEL LANGUAGE
            string destinationModalityTitle = LanguageService["Controls_Label_lblModalidadePretendida", "!Modalidade Pretendida!", TextResource.CONTROLS];
            string accountNumberTitle = LanguageService["Controls_Label_lblNumeroContaOrigem", "!Número de conta de origem!", TextResource.CONTROLS];
            string cardNumberTitle = LanguageService["Controls_Label_lblNCartao_Colon", "!Nº CARTÃO!", TextResource.CONTROLS];

            string closingChargeMessageTitle = LanguageService["Controls_Label_lblFechoDeExtrato", "!Nota: A alteração solicitada apenas produzirá efeito no fecho de extracto do mês seguinte.!", TextResource.CONTROLS];

            //LIST DATA
            AlteracaoModalidadePagamentoCartaoCreditoData changePaymentMethodData = TransactionManager.Current.TransactionData as AlteracaoModalidadePagamentoCartaoCreditoData;
            // TransactionData must be an AlteracaoModalidadePagamentoCartaoCreditoData and
            // CardData must be set, because both are read below without checks.
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            // The requested modality string from the transaction data is shown as given.
            DataList.List.Add(new VMListEntrySubtitle(destinationModalityTitle, changePaymentMethodData.ModalidadePagamento, PresentationType.Amount));
            DataList.List.Add(new VMListEntrySubtitle(accountNumberTitle, card.NrConta, PresentationType.Text));
            string dotedCardNumber = Core.ViewModels.Cards.CardHelper.ProtectCard(card.NrCartao);
            DataList.List.Add(new VMListEntrySubtitle(cardNumberTitle, dotedCardNumber, PresentationType.Text));
            // The note is added as a detail entry rather than a subtitle row.
            DataList.List.Add(new VMListEntryDetail(closingChargeMessageTitle, 1, EntryDetailType.Detail));

            UpdateView();
        }

        /// <summary>
        /// Raises the view will disappear event.
        /// </summary>
        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            // The stored modality is dropped only once the transaction is completed. Before
            // completion it stays set.
            if (IsResumeFinal)
            {
                CardManager.Instance.ActualPaymentModality = null;
            }
        }
	
	}
}
