/*
 * Builds the review screen for an immediate transfer from the transaction that TransactionManager
 * currently holds, then gets prices for it. On load, CreateDataList reads the current transfer
 * data and its success and completion flags. It awaits the debit account IBAN and fills DataList
 * with the amount, IBANs, beneficiary and optional rows before it asks for prices. Prices come
 * from the CAConsultaTransferenciaNacional query built in CallPrices, or, right after a challenge,
 * from the commissions cached on EvreTor. The transfer itself is sent through
 * CallTransactionWebService, which logs analytics and invokes TransferenciaNacional with the
 * optional challenge data.
 */
using System;
using System.Threading.Tasks;
using DorroVan;
using AlriTo.Core.Data;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Services;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;

namespace MelraTia.App
{
    public class ImmediateTransferResumeViewModel : TransactionResumeViewModel
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.ImmediateTransferResumeNav; } }

        /// <summary>
        /// Fixes the transaction type given to the base class as TransferenciaImediata and sets the
        /// localized menu title.
        /// </summary>
        public ImmediateTransferResumeViewModel() : base(TransactionType.TransferenciaImediata)
        {
            Title = LanguageService["Menu_Title_Transferencia_Imediata", "!Transferência Imediata!", TextResource.MENUS];
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The list is built once per load, after the base class has run its own load logic.
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // The location ID is assigned before the base call, so it is already updated while
            // that call runs.
            EvreTor.Instance.LocationID = GetLocationIDString("instranttransferresume");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Fills DataList in a fixed order: a spacer of 3, then the amount, debit IBAN, destination
        /// IBAN and beneficiary. After these come the optional complementary information and
        /// notification contact rows, the pre-authentication disclaimer, the price step and a
        /// closing spacer of 2. UpdateView runs only at the very end. The method is async void, so
        /// ViewDidLoad gets control back at the first await, before the IBAN and price steps
        /// finish.
        /// </summary>
        public override async void CreateDataList()
        {
            base.CreateDataList();

            var currentTransaction = TransactionManager.Current.TransactionData;
            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            // The direct cast throws InvalidCastException if the current transaction data is not a
            // TransferenciaNacionalData.
            var transactionData = (TransferenciaNacionalData)currentTransaction;

            IsPreAuthenticated = transactionData.IsPreAuthenticated;

            DataList.List.Add(new VMListEntryEmpty(3));

            // VMData
            var nContaDestino = LanguageService["Controls_Label_lblIBANContaDestino", "!IBAN de destino!", TextResource.CONTROLS];
            var ibanContaOrigem = LanguageService["Controls_Label_lblIBANContaOrigem", "!IBAN a debitar!", TextResource.CONTROLS];
            var beneficiaryTitle = LanguageService["Controls_Label_lblBenificiario", "!Nome de beneficiário", TextResource.CONTROLS];
            var descriptionTitle = LanguageService["Controls_Label_lblInfoComplementar", "!Informação Complementar!", TextResource.CONTROLS];
            var amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            var emailNotificationPlaceholder = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];

            // VMListEntries
            var amountEntry = new VMListEntrySubtitle(amountTitle, VMFormatter.ToAmountFormat(transactionData.dadosOperacao.Montante), PresentationType.Amount);
            var destinationNumberEntry = new VMListEntrySubtitle(nContaDestino, transactionData.dadosBeneficiario.IBANContaBeneficiario);
            var beneficiaryEntry = new VMListEntrySubtitle(beneficiaryTitle, transactionData.dadosBeneficiario.NomeBenificiario);

            // The debit IBAN row is kept in AccountIBANEntry and its subtitle is filled after
            // creation. Because of the await on the next line, no detail row is added until the
            // IBAN lookup finishes.
            AccountIBANEntry = new VMListEntrySubtitle(ibanContaOrigem, "");
            AccountIBANEntry.SubtitleLabel.Text = await GetCurrentAccountIBANAsync();
            var descriptionEntry = new VMListEntrySubtitle(descriptionTitle, transactionData.dadosOperacao.InformacaoComplementar);

            DataList.List.Add(amountEntry);
            DataList.List.Add(AccountIBANEntry);
            DataList.List.Add(destinationNumberEntry);
            DataList.List.Add(beneficiaryEntry);

            // Complementary information that is empty or only whitespace is left out; the entry
            // above is still built but never added.
            if (!string.IsNullOrWhiteSpace(transactionData.dadosOperacao.InformacaoComplementar))
            {
                DataList.List.Add(descriptionEntry);
            }

            // A notification contact row is created and added only when ContactoNotificacao has
            // visible text.
            if (!string.IsNullOrWhiteSpace(transactionData.dadosOrdenante.ContactoNotificacao))
            {
                var emailEntry = new VMListEntrySubtitle(emailNotificationPlaceholder, transactionData.dadosOrdenante.ContactoNotificacao);
                DataList.List.Add(emailEntry);
            }

            if (IsPreAuthenticated)
            {
                AddPreAuthenticatedDisclaimer();
            }

            // After a challenge, the commissions cached in CurrentComissoesData are reused instead
            // of querying prices again. IsFromChallenge is cleared first so that the next list
            // build calls the price service again.
            if (!EvreTor.Instance.IsFromChallenge)
            {
                // CallPrices runs wrapped in CallWebService, which receives its OutputData.
                await CallWebService(async () => await CallPrices(transactionData));
            }
            else
            {
                EvreTor.Instance.IsFromChallenge = false;
                FillPrices(EvreTor.Instance.CurrentComissoesData);
            }

            DataList.List.Add(new VMListEntryEmpty(2));

            UpdateView();
        }

        /// <summary>
        /// Copies the beneficiary, operation, ordering party and beneficiary bank fields from the
        /// transfer into a new CAConsultaTransferenciaNacional request, with CodigoOrigem fixed at
        /// "12". It records the service name in ServiceCalled and returns the awaited service
        /// output. The source transfer object is only read, never changed.
        /// </summary>
        public async Task<OutputData> CallPrices(TransferenciaNacionalData transferenciaData)
        {
            ConsultaTransferenciaNacionalData transferenciaNacionalData = new ConsultaTransferenciaNacionalData();
            ConsultaTransferenciaNacionalInputDadosBeneficiario dadosBeneficiario = new ConsultaTransferenciaNacionalInputDadosBeneficiario();
            ConsultaTransferenciaNacionalInputDadosGerais dadosGerais = new ConsultaTransferenciaNacionalInputDadosGerais();
            ConsultaTransferenciaNacionalInputDadosOperacao dadosOperacao = new ConsultaTransferenciaNacionalInputDadosOperacao();
            ConsultaTransferenciaNacionalInputDadosOrdenante dadosOrdenante = new ConsultaTransferenciaNacionalInputDadosOrdenante();
            ConsultaTransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario = new ConsultaTransferenciaNacionalInputDadosBancoBeneficiario();

            dadosBeneficiario.IBANContaBeneficiario = transferenciaData.dadosBeneficiario.IBANContaBeneficiario;
            dadosBeneficiario.TipoContaBeneficiario = transferenciaData.dadosBeneficiario.TipoContaBeneficiario;
            dadosBeneficiario.NomeBenificiario = transferenciaData.dadosBeneficiario.NomeBenificiario;
            dadosBeneficiario.MoradaBeneficiario = transferenciaData.dadosBeneficiario.MoradaBeneficiario;
            dadosBeneficiario.LocalidadeBeneficiario = transferenciaData.dadosBeneficiario.LocalidadeBeneficiario;
            dadosBeneficiario.PaisBeneficiario = transferenciaData.dadosBeneficiario.PaisBeneficiario;

            dadosGerais.CodigoOrigem = "12";

            dadosOperacao.CodigoDespesas = transferenciaData.dadosOperacao.CodigoDespesas;
            dadosOperacao.CodigoMoedaOperacao = transferenciaData.dadosOperacao.CodigoMoedaOperacao;
            dadosOperacao.CodigoOperacao = transferenciaData.dadosOperacao.CodigoOperacao;
            dadosOperacao.InformacaoComplementar = transferenciaData.dadosOperacao.InformacaoComplementar;
            dadosOperacao.Montante = transferenciaData.dadosOperacao.Montante;
            dadosOperacao.DataDispinibilizacaoBeneficiario = transferenciaData.dadosOperacao.DataDispinibilizacaoBeneficiario;
            dadosOperacao.Urgente = transferenciaData.dadosOperacao.Urgente;

            dadosOrdenante.CodigoMoedaContaOrdenante = transferenciaData.dadosOrdenante.CodigoMoedaContaOrdenante;
            dadosOrdenante.CodigoTransaccao = transferenciaData.dadosOrdenante.CodigoTransaccao;
            dadosOrdenante.TipoNotificacao = transferenciaData.dadosOrdenante.TipoNotificacao;
            dadosOrdenante.ContactoNotificacao = transferenciaData.dadosOrdenante.ContactoNotificacao;
            dadosOrdenante.ContaOrdenante = transferenciaData.dadosOrdenante.ContaOrdenante;
            dadosOrdenante.NomeOrdenante = transferenciaData.dadosOrdenante.NomeOrdenante;
            dadosOrdenante.SubscriptionId = transferenciaData.dadosOrdenante.SubscriptionId;
            dadosOrdenante.TipoOrdenante = transferenciaData.dadosOrdenante.TipoOrdenante;

            dadosBancoBeneficiario.BICBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.BICBancoBeneficiario;
            dadosBancoBeneficiario.NomeBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.NomeBancoBeneficiario;
            dadosBancoBeneficiario.BalcaoBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.BalcaoBancoBeneficiario;
            dadosBancoBeneficiario.EnderecoBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.EnderecoBancoBeneficiario;
            dadosBancoBeneficiario.CodigoPaisBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.CodigoPaisBancoBeneficiario;

            transferenciaNacionalData.dadosBeneficiario = dadosBeneficiario;
            transferenciaNacionalData.dadosGerais = dadosGerais;
            transferenciaNacionalData.dadosOperacao = dadosOperacao;
            transferenciaNacionalData.dadosOrdenante = dadosOrdenante;
            transferenciaNacionalData.dadosBancoBeneficiario = dadosBancoBeneficiario;

            ServiceCalled = "CAConsultaTransferenciaNacional";

            return await ServiceManager.Current.Invoke<CAConsultaTransferenciaNacional>(transferenciaNacionalData);
        }

        /// <summary>
        /// Logs a ServiceCalled analytics event named from NacionalTransfer and this screen's name,
        /// then sends the transfer through TransferenciaNacional. challengeData stays null unless
        /// the caller supplies it.
        /// </summary>
        public override async Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.NacionalTransfer, AnalyticsScreenName), AnalyticsScreenName);
            return await ServiceManager.Current.Invoke<TransferenciaNacional>(inputData, challengeData);
        }
    }
}
