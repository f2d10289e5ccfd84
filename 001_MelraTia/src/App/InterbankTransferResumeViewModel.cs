/*
 * Builds the review screen for a transfer to another national institution from the transaction
 * TransactionManager holds, gets its prices and guards its submission. CreateDataList reads the
 * current transfer, awaits the debit IBAN, and adds the amount, IBAN, beneficiary and optional
 * rows. It takes prices from the CAConsultaTransferenciaNacional query, or from commissions cached
 * on EvreTor after a challenge, and adds a warning when the transfer codes mark it as immediate.
 * CallServiceButtonOnClickAction returns the submit handler. For accounts whose ContaProdutoSMB is
 * "1", that handler checks the balance against amount plus costs before calling
 * CallTransactionWebService through CallWebService.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DorroVan;
using AlriTo.Core.Data;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Services;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;

namespace MelraTia.App
{
    public class InterbankTransferResumeViewModel : TransactionResumeViewModel
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.InterBankTransferResumeNav; } }

        /// <summary>
        /// Fixes the transaction type given to the base class as TransferenciaInterbancaria.
        /// </summary>
        public InterbankTransferResumeViewModel() : base(TransactionType.TransferenciaInterbancaria)
        {
            Title = LanguageService["Menu_Title_ParaOutrasInstituicoesNacionais", "!Para outras instituições Nacionais!", TextResource.MENUS];
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The list is built once per load, after the base load logic has run.
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // The location ID is assigned before the base call, so it is already updated during
            // that call.
            EvreTor.Instance.LocationID = GetLocationIDString("nationaltransfersresume");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Fills DataList with a spacer of 3, then the amount, debit IBAN, destination IBAN and
        /// beneficiary rows. Next come the optional complementary information and notification
        /// contact rows, the disclaimer when pre-authenticated, and the price step. The list ends
        /// with an immediate-transfer warning when it applies and a closing spacer of 2, then
        /// UpdateView runs. Being async void, the method returns to ViewDidLoad at its first await.
        /// </summary>
        public override async void CreateDataList()
        {
            base.CreateDataList();

            var currentTransaction = TransactionManager.Current.TransactionData;
            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;
            // With as, data of another type becomes null, and the next line then throws
            // NullReferenceException.
            var transactionData = currentTransaction as TransferenciaNacionalData;

            IsPreAuthenticated = transactionData.IsPreAuthenticated;

            DataList.List.Add(new VMListEntryEmpty(3));

            // VMData
            var nContaDestino = LanguageService["Controls_Label_lblIBANContaDestino", "!IBAN de destino!", TextResource.CONTROLS];
            var ibanContaOrigem = LanguageService["Controls_Label_lblIBANContaOrigem", "!IBAN a debitar!", TextResource.CONTROLS];
            var beneficiaryTitle = LanguageService["Controls_Label_lblBenificiario", "!Nome de beneficiário", TextResource.CONTROLS];
            var amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];

            // VMListEntries
            AccountIBANEntry = new VMListEntrySubtitle(ibanContaOrigem, string.Empty);
            // Awaiting the debit IBAN here delays every detail row until the lookup completes. The
            // entry is stored in AccountIBANEntry rather than a local.
            AccountIBANEntry.SubtitleLabel.Text = await GetCurrentAccountIBANAsync();

            DataList.List.Add(new VMListEntrySubtitle(amountTitle, VMFormatter.ToAmountFormat(transactionData.dadosOperacao.Montante), PresentationType.Amount));
            DataList.List.Add(AccountIBANEntry);
            DataList.List.Add(new VMListEntrySubtitle(nContaDestino, transactionData.dadosBeneficiario.IBANContaBeneficiario));
            DataList.List.Add(new VMListEntrySubtitle(beneficiaryTitle, transactionData.dadosBeneficiario.NomeBenificiario));

            // The complementary information label is looked up and its row added only when the
            // text has at least one non-whitespace character.
            if (!string.IsNullOrWhiteSpace(transactionData.dadosOperacao.InformacaoComplementar))
            {
                var descriptionTitle = LanguageService["Controls_Label_lblInfoComplementar", "!Informação Complementar!", TextResource.CONTROLS];
                DataList.List.Add(new VMListEntrySubtitle(descriptionTitle, transactionData.dadosOperacao.InformacaoComplementar));
            }

            if (!string.IsNullOrWhiteSpace(transactionData.dadosOrdenante.ContactoNotificacao))
            {
                var emailNotificationPlaceholder = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];
                DataList.List.Add(new VMListEntrySubtitle(emailNotificationPlaceholder, transactionData.dadosOrdenante.ContactoNotificacao));
            }

            if (IsPreAuthenticated)
            {
                AddPreAuthenticatedDisclaimer();
            }

            // After a challenge, the commissions cached in CurrentComissoesData are shown instead
            // of running a new price query. Resetting IsFromChallenge makes the next build query
            // prices again.
            if (!EvreTor.Instance.IsFromChallenge)
            {
                await CallWebService(async () => await CallPrices(transactionData));
            }
            else
            {
                EvreTor.Instance.IsFromChallenge = false;
                FillPrices(EvreTor.Instance.CurrentComissoesData);
            }

            // Both codes are compared as integers, so a value that fails to parse counts as false
            // rather than throwing. Example: Urgente "3" with CodigoTransaccao "10" adds the
            // warning. Urgente "3" with CodigoTransaccao "x" or "11" does not.
            var isUrgent = int.TryParse(transactionData.dadosOperacao.Urgente, out var isUrgentValue) && isUrgentValue == 3;
            var hasValidTansactionCode = int.TryParse(transactionData.dadosOrdenante.CodigoTransaccao, out var transactionCodeValue) && transactionCodeValue == 10;

            var isImmediate = isUrgent && hasValidTansactionCode;

            if (isImmediate)
            {
                var immediateMessage = LanguageService["Message_transfer_is_immediate", "!Esta transferência é imediata!", TextResource.MESSAGE];
                // The warning is added after the price step and before the closing spacer.
                DataList.List.Add(new VMListEntryDetail(immediateMessage, 1, EntryDetailType.Warning));
            }

            DataList.List.Add(new VMListEntryEmpty(2));

            UpdateView();
        }

        /// <summary>
        /// Builds the same CAConsultaTransferenciaNacional request as the immediate transfer
        /// screen: each of the four groups is copied field by field from the transfer, and
        /// dadosGerais gets CodigoOrigem "12". ServiceCalled is set to the service name before the
        /// awaited invoke, whose OutputData is returned.
        /// </summary>
        public async Task<OutputData> CallPrices(TransferenciaNacionalData transferenciaData)
        {
            ConsultaTransferenciaNacionalInputDadosBeneficiario dadosBeneficiario = new ConsultaTransferenciaNacionalInputDadosBeneficiario();
            dadosBeneficiario.IBANContaBeneficiario = transferenciaData.dadosBeneficiario.IBANContaBeneficiario;
            dadosBeneficiario.TipoContaBeneficiario = transferenciaData.dadosBeneficiario.TipoContaBeneficiario;
            dadosBeneficiario.NomeBenificiario = transferenciaData.dadosBeneficiario.NomeBenificiario;
            dadosBeneficiario.MoradaBeneficiario = transferenciaData.dadosBeneficiario.MoradaBeneficiario;
            dadosBeneficiario.LocalidadeBeneficiario = transferenciaData.dadosBeneficiario.LocalidadeBeneficiario;
            dadosBeneficiario.PaisBeneficiario = transferenciaData.dadosBeneficiario.PaisBeneficiario;

            ConsultaTransferenciaNacionalInputDadosGerais dadosGerais = new ConsultaTransferenciaNacionalInputDadosGerais();
            dadosGerais.CodigoOrigem = "12";

            ConsultaTransferenciaNacionalInputDadosOperacao dadosOperacao = new ConsultaTransferenciaNacionalInputDadosOperacao();
            dadosOperacao.CodigoDespesas = transferenciaData.dadosOperacao.CodigoDespesas;
            dadosOperacao.CodigoMoedaOperacao = transferenciaData.dadosOperacao.CodigoMoedaOperacao;
            dadosOperacao.CodigoOperacao = transferenciaData.dadosOperacao.CodigoOperacao;
            dadosOperacao.InformacaoComplementar = transferenciaData.dadosOperacao.InformacaoComplementar;
            dadosOperacao.Montante = transferenciaData.dadosOperacao.Montante;
            dadosOperacao.DataDispinibilizacaoBeneficiario = transferenciaData.dadosOperacao.DataDispinibilizacaoBeneficiario;
            dadosOperacao.Urgente = transferenciaData.dadosOperacao.Urgente;

            ConsultaTransferenciaNacionalInputDadosOrdenante dadosOrdenante = new ConsultaTransferenciaNacionalInputDadosOrdenante();
            dadosOrdenante.CodigoMoedaContaOrdenante = transferenciaData.dadosOrdenante.CodigoMoedaContaOrdenante;
            dadosOrdenante.CodigoTransaccao = transferenciaData.dadosOrdenante.CodigoTransaccao;
            dadosOrdenante.TipoNotificacao = transferenciaData.dadosOrdenante.TipoNotificacao;
            dadosOrdenante.ContactoNotificacao = transferenciaData.dadosOrdenante.ContactoNotificacao;
            dadosOrdenante.ContaOrdenante = transferenciaData.dadosOrdenante.ContaOrdenante;
            dadosOrdenante.NomeOrdenante = transferenciaData.dadosOrdenante.NomeOrdenante;
            dadosOrdenante.SubscriptionId = transferenciaData.dadosOrdenante.SubscriptionId;
            dadosOrdenante.TipoOrdenante = transferenciaData.dadosOrdenante.TipoOrdenante;

            ConsultaTransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario = new ConsultaTransferenciaNacionalInputDadosBancoBeneficiario();
            dadosBancoBeneficiario.BICBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.BICBancoBeneficiario;
            dadosBancoBeneficiario.NomeBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.NomeBancoBeneficiario;
            dadosBancoBeneficiario.BalcaoBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.BalcaoBancoBeneficiario;
            dadosBancoBeneficiario.EnderecoBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.EnderecoBancoBeneficiario;
            dadosBancoBeneficiario.CodigoPaisBancoBeneficiario = transferenciaData.dadosBancoBeneficiario.CodigoPaisBancoBeneficiario;

            ConsultaTransferenciaNacionalData transferenciaNacionalData = new ConsultaTransferenciaNacionalData();
            transferenciaNacionalData.dadosBeneficiario = dadosBeneficiario;
            transferenciaNacionalData.dadosGerais = dadosGerais;
            transferenciaNacionalData.dadosOperacao = dadosOperacao;
            transferenciaNacionalData.dadosOrdenante = dadosOrdenante;
            transferenciaNacionalData.dadosBancoBeneficiario = dadosBancoBeneficiario;

            ServiceCalled = "CAConsultaTransferenciaNacional";

            return await ServiceManager.Current.Invoke<CAConsultaTransferenciaNacional>(transferenciaNacionalData);
        }

        /// <summary>
        /// Records a ServiceCalled analytics event under NacionalTransfer with this screen's name,
        /// then invokes TransferenciaNacional, forwarding any challenge data.
        /// </summary>
        public override async Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.NacionalTransfer, AnalyticsScreenName), AnalyticsScreenName);
            return await ServiceManager.Current.Invoke<TransferenciaNacional>(inputData, challengeData);
        }

        /// <summary>
        /// Returns the handler for the submit button. For accounts whose ContaProdutoSMB is "1", it
        /// rejects transfers whose amount plus all commissions and taxes exceeds the authorized
        /// balance. Otherwise it logs analytics, recolours the button and starts the transfer on a
        /// worker task.
        /// </summary>
        public override Func<Task> CallServiceButtonOnClickAction()
        {
            return () =>
            {
                // The transaction is read each time the button is pressed, not when the handler is
                // created.
                var transactionData = TransactionManager.Current.TransactionData;

                var montanteTransacao   = (transactionData as TransferenciaNacionalData).dadosOperacao.Montante;
                // Result blocks the calling thread until the balance lookup for the selected
                // account finishes.
                var saldo               = BalanceManager.GetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber).Result.authorizedBalance;
                var custos              = EvreTor.Instance.CurrentComissoesData;
                // Total cost sums ValorComissao and ValorImposto over every commission. Example:
                // amount 100 with commissions 1.00 and 0.50 and a tax of 0.23 gives 101.73, which
                // exceeds an authorized balance of 101.50.
                var totalCustos         = custos.Comissoes.Sum(x => x.ValorComissao) + custos.Comissoes.Sum(x => x.ValorImposto);

                // Only accounts with ContaProdutoSMB "1" are checked; every other account goes
                // straight to the submit branch whatever its balance.
                if (AccountsManager.SelectedAccount.ContaProdutoSMB == "1" && (montanteTransacao + totalCustos) > saldo)
                {
                    var alertMessage = LanguageService["Ecra_Message_SMB_MontanteInvalido", "!Esta conta não pode ter valor inferior a 0!", TextResource.MESSAGE];
                    var buttonLabel = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];

                    AlertsService.ShowAlert(string.Empty, alertMessage, buttonLabel);
                    // On rejection the alert is shown and null is returned instead of a task, so
                    // no service call starts.
                    return null;
                }
                else
                {
                    EvreTor.Instance.AnalyticsService.AddEvent(Core.Application.AnalyticsEventType.Technical, AnalyticsEvents.ServiceCalled);
                    CallServiceButton.BackgroundColor = VMColor.CAMainDarkGreen;

                    // Task.Run moves the transfer call, wrapped in CallWebService, off the calling
                    // thread; the returned task completes when that call finishes.
                    return Task.Run(async () =>
                    {
                        await CallWebService(async () => await CallTransactionWebService(transactionData));
                    });
                }
            };
        }
    }
}
