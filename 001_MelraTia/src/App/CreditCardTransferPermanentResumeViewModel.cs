/*
 * Shows the summary of a credit card's permanent-account transfer. It lists the amount from the
 * transaction's TransferenciaContaPermanenteData, the card account number under the origin-account
 * label and the masked card number, then fetches commission pricing through CallPrices. Unlike the
 * deposit-account transfer screen, CallPrices here keeps no cache, so every build of the list
 * calls the pricing service again. Submission goes through CallTransactionWebService to the
 * permanent-transfer service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.Core.Language;
using AlriTo.Core.Data;
using meltania.Proxies;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Services;

namespace MelraTia.App
{
    public class CreditCardTransferPermanentResumeViewModel : TransactionResumeViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CreditCardTransferPermanentResumeNav;

        public CreditCardTransferPermanentResumeViewModel() : base(TransactionType.CardTransferPermanent)
		{
            // Back navigation is enabled for this screen.
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_TransferenciaContaPrestacoes", "!Transferência Conta Prestações!", TextResource.MENUS];
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// CreateDataList is async void, so ViewDidLoad returns before the pricing call
			// finishes.
			CreateDataList();
		}

        /// <summary>
        /// Calls the transaction web service.
        /// </summary>
        /// <returns>The transaction web service.</returns>
        /// <param name="inputData">Input data.</param>
        public async override Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled($"{AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.CreditCardPermanentTransfer, AnalyticsScreenName)}", AnalyticsScreenName);
            // Input and optional challenge data are forwarded unchanged, and the service output is
            // returned.
            return await ServiceManager.Current.Invoke<TransferenciaCartaoCreditoPermanente>(inputData, challengeData);
        }

        public override void ViewWillAppear()
		{
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardtransferpermanentresume");
            base.ViewWillAppear();
		}

        /// <summary>
        /// Creates the data list.
        /// </summary>
        public async override void CreateDataList()
        {
            base.CreateDataList();

            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            // Both flags are copied from the current transaction before any row is added.
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            //TOP LIST
            DataList.List.Add(new VMListEntryEmpty(3));

            //LABEL LANGUAGE
            string amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
			string accountNumberTitle = LanguageService["Controls_Label_lblNumeroContaOrigem", "!Número de conta de origem!", TextResource.CONTROLS];

            string cardNumberTitle = LanguageService["Controls_Label_lblNCartao_Colon", "!Nº CARTÃO!", TextResource.CONTROLS];

            //LIST DATA
            TransferenciaContaPermanenteData transferPermData = TransactionManager.Current.TransactionData as TransferenciaContaPermanenteData;
            // TransactionData must be a TransferenciaContaPermanenteData and CardData must be set,
            // because both are read below without checks.
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            DataList.List.Add(new VMListEntrySubtitle(amountTitle, VMFormatter.ToAmountFormat(transferPermData.Montante), PresentationType.Amount));
            // The origin-account row shows the card's own account number, NrContaCartao.
            DataList.List.Add(new VMListEntrySubtitle(accountNumberTitle, card.NrContaCartao, PresentationType.Text));
			string dotedCardNumber = Core.ViewModels.Cards.CardHelper.ProtectCard(card.NrCartao);
            DataList.List.Add(new VMListEntrySubtitle(cardNumberTitle, dotedCardNumber, PresentationType.Text));  

            // The rows above are already in the list when the pricing call is awaited. The closing
            // spacer and UpdateView wait for it to finish.
            await CallWebService(async () => await CallPrices());

            //LIST THREE
            DataList.List.Add(new VMListEntryEmpty(2));

            UpdateView();
        }

        public async Task<OutputData> CallPrices()
        {
            // The same type requirement applies here: a different TransactionData type gives null,
            // and reading its fields then throws.
            TransferenciaContaPermanenteData transferenciaData = TransactionManager.Current.TransactionData as TransferenciaContaPermanenteData;

            // The request copies only the card account, amount and permanent account from the
            // current transaction data.
            TransferenciaContaPermanenteData transferenciaDoData = new TransferenciaContaPermanenteData()
            {
                NrCtaCartao = transferenciaData.NrCtaCartao,
                Montante = transferenciaData.Montante,
                ContaPermanente = transferenciaData.ContaPermanente,
            };

            // No cache is consulted, so each call reaches the pricing service.
            return await ServiceManager.Current.Invoke<PrecarioDadosComissaoTransferenciaPermanente>(transferenciaDoData);
        }
	}

}
