/*
 * Shows the summary of a credit-card payment. The amount comes from the transaction's
 * PagamentoCartaoCreditoData, followed by the card's deposit account, the masked card number and
 * the card account, with spacers around them. The list is built synchronously from ViewDidLoad
 * with no extra service call. CallTransactionWebService logs an analytics event and submits the
 * payment to the credit-card payment service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.Core.Language;
using AlriTo.Core.Data;
using meltania.Proxies;
using AlriTo.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using AlriTo.Core.Utils;
using MelraTia.Core.Services;

namespace MelraTia.App
{
    public class CreditCardPaymentResumeViewModel : TransactionResumeViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CreditCardPaymentResumeNav;

		public CreditCardPaymentResumeViewModel() : base(TransactionType.CardPayment)
		{
			// The title comes from the selected card, so CardManager.Instance.CardData must be set
			// before construction.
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
            EvreTor.Instance.AnalyticsService.ServiceCalled($"{AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.CreditCardPayment, AnalyticsScreenName)}", AnalyticsScreenName);
            // Input and optional challenge data are forwarded unchanged, and the service output is
            // returned as is.
            return await ServiceManager.Current.Invoke<PagamentoCartaoCredito>(inputData, challengeData);
        }

        public override void ViewWillAppear()
		{
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardpaymentresume");
            base.ViewWillAppear();
		}

        /// <summary>
        /// Creates the data list.
        /// </summary>
        public override void CreateDataList()
        {
            base.CreateDataList();

            // Both flags are copied from the current transaction before any row is added.
            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            //TOP LIST
            DataList.List.Add(new VMListEntryEmpty(3));

            string amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            string depositOrderAccountTitle = LanguageService["Controls_Label_lblNumeroContaDO", "!Número de Conta D.O.!", TextResource.CONTROLS];
            string cardNumberTitle = LanguageService["Controls_Label_lblNCartao_Colon", "!Nº CARTÃO!", TextResource.CONTROLS];
            string cardAccountTitle = LanguageService["Controls_Label_lblNumeroContaCartao", "!Número de Conta cartão!", TextResource.CONTROLS];

            //vm data list
            PagamentoCartaoCreditoData payCardData = TransactionManager.Current.TransactionData as PagamentoCartaoCreditoData;
            // TransactionData must be a PagamentoCartaoCreditoData and CardData must be set,
            // because both are read below without checks.
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            DataList.List.Add(new VMListEntrySubtitle(amountTitle, VMFormatter.ToAmountFormat(payCardData.Montante), PresentationType.Amount));
            DataList.List.Add(new VMListEntrySubtitle(depositOrderAccountTitle, card.NrConta, PresentationType.Text));
            string dotedCardNumber = Core.ViewModels.Cards.CardHelper.ProtectCard(card.NrCartao);
            // Only the masked card number from CardHelper.ProtectCard is shown.
            DataList.List.Add(new VMListEntrySubtitle(cardNumberTitle, dotedCardNumber, PresentationType.Text));
            DataList.List.Add(new VMListEntrySubtitle(cardAccountTitle, card.NrContaCartao, PresentationType.Text));

            DataList.List.Add(new VMListEntryEmpty(2));

            // Nothing here is awaited, so UpdateView runs exactly once, after every row exists.
            UpdateView();
        }
	}
}
