/*
 * Shows the summary of a transfer from a credit card's account to a deposit account. The amount
 * comes from the transaction's TransferenciaDoData, and the card account and destination account
 * come from the selected card. After these rows, commission pricing is fetched through CallPrices,
 * which caches the result in CardManager.ComissoesData. The final summary reuses that cache, and
 * ViewWillDisappear clears it once the summary is final. Submission goes through
 * CallTransactionWebService to the transfer service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.Core.Language;
using meltania.Proxies;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Services;
using AlriTo.Core.Services;

namespace MelraTia.App
{
	public class CreditCardTransferDOResumeViewModel : TransactionResumeViewModel
	{
        public override string AnalyticsScreenName => AnalyticsEvents.CreditCardTransferDOResumeNav;

        public CreditCardTransferDOResumeViewModel() : base(Core.ViewModels.Base.TransactionType.CardTransferDO)
		{
            // Back navigation is enabled for this screen.
            BackNavigationEnable = true;
			Title = LanguageService["Menu_Title_TransferenciaDO", "!Transferência D.O.!", TextResource.MENUS];
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// CreateDataList is async void, so ViewDidLoad returns before the pricing has been
			// fetched.
			CreateDataList();
		}

        /// <summary>
        /// Calls the transaction web service.
        /// </summary>
        /// <returns>The transaction web service.</returns>
        /// <param name="inputData">Input data.</param>
        public async override Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled($"{AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.CreditCardTranferDO, AnalyticsScreenName)}", AnalyticsScreenName);
            // Input and optional challenge data are forwarded unchanged to the transfer service.
            return await ServiceManager.Current.Invoke<TransferenciaCartaoCreditoDO>(inputData, challengeData);
        }

        public override void ViewWillAppear()
		{
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardtransferdoresume");
            base.ViewWillAppear();
		}

        /// <summary>
        /// Creates the data list.
        /// </summary>
        public async override void CreateDataList()
        {
            base.CreateDataList();

            //TOP LIST
            DataList.List.Add(new VMListEntryEmpty(3));

			TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            // IsResumeFinal must be set before the pricing await below, because CallPrices reads
            // it to decide whether to use the cache.
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            //LIST ONE
            DataList.List.Add(new VMListEntryEmpty(2));

            //LABEL LANGUAGE
            string amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            string contaCartaoTitle = LanguageService["Controls_Label_lblContaCartao", "!Conta cartão!", TextResource.CONTROLS];
            string accountNumberTitle = LanguageService["Controls_Label_lblContaDOCreditar", "!Conta D.O. a Creditar!", TextResource.CONTROLS];

            //LIST DATA
            TransferenciaDoData transferDoData = TransactionManager.Current.TransactionData as TransferenciaDoData;
            // TransactionData must be a TransferenciaDoData and CardData must be set, because both
            // are read below without checks.
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            DataList.List.Add(new VMListEntrySubtitle(amountTitle, VMFormatter.ToAmountFormat(transferDoData.Montante), PresentationType.Amount));
            DataList.List.Add(new VMListEntrySubtitle(contaCartaoTitle, card.NrContaCartao, PresentationType.Text));
            DataList.List.Add(new VMListEntrySubtitle(accountNumberTitle, card.NrConta, PresentationType.Text));

            // 2º serviço que nos devolve os dados d impostos e comissões
            await CallWebService(async () => await CallPrices());

            //LIST THREE
            DataList.List.Add(new VMListEntryEmpty(2));

            // Runs only after the pricing call has completed, so the view refreshes with every row
            // in place.
            UpdateView();
        }

        public async Task<OutputData> CallPrices()
        {
            TransferenciaDoData transferenciaData = TransactionManager.Current.TransactionData as TransferenciaDoData;

            // The pricing request carries only the card account and amount copied from the current
            // transaction data. Its other fields are not set here.
            TransferenciaDoData transferenciaDoData = new TransferenciaDoData()
            {
                NrContaCartao = transferenciaData.NrContaCartao,
                Montante = transferenciaData.Montante
            };

            // se tivermos já pedido os dados anteriormente vamos buscar esses dados guardados no card manager para não perder performance.
            if (CardManager.Instance.ComissoesData != null && IsResumeFinal)
            {
                // On the final summary with a cached result, the service call is skipped. The
                // confirmation screen, where IsResumeFinal is false, always fetches again and
                // overwrites the cache.
                return CardManager.Instance.ComissoesData;
            }
            else
            {
                ServiceCalled = "PrecarioDadosComissaoTransferenciaCtaCartaoCtaDO";
                OutputData comissoes = await ServiceManager.Current.Invoke<PrecarioDadosComissaoTransferenciaCtaCartaoCtaDO>(transferenciaDoData);

                // The as-cast stores null when the reply is not ComissoesData. A null cache then
                // forces a fresh call next time.
                CardManager.Instance.ComissoesData = comissoes as ComissoesData;

                return comissoes;
            }
        }

        /// <summary>
        /// Raises the view will disappear event.
        /// </summary>
        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            // The cache is cleared only when the summary is final. Leaving the confirmation screen
            // keeps it for the final summary.
            if (IsResumeFinal)
            {
                // limpar os dados de comissão para a próxima transação
                CardManager.Instance.ComissoesData = null;
            }
        }

	}

}
