/*
 * Runs the revocation of the selected credit. On load it requests a revocation simulation, then
 * compares the associated account's authorized balance with the resulting total, shares that
 * result through the liquidation cache and picks the information text. RevokeCreditAsync sends the
 * revocation. If the answer is a challenge, the challenge screen opens, resends the stored request
 * and feeds its answer back into CallWebServiceSucceed. When an answer carries the balance
 * authorization message, a revocation request is sent instead and the user is taken to the
 * completion screen without waiting for it.
 */
using AlriTo.Core.Application;
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Models;
using MelraTia.App;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.ObsaBex.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPRevoke
{
    public class CapRevokeCreditViewModel : CapBaseSimulationViewModel
    {
        /// <summary>
        /// Copied from the selected credit on load so it can be displayed next to its label.
        /// </summary>
        public string AssociatedDOAccount;

        public string InformationText;
        public bool HasEnoughAvailableFunds;

        /// <summary>
        /// Kept from RevokeCreditAsync so the challenge retry overload can resend the same request.
        /// It stays null until that method runs.
        /// </summary>
        private RevogacaoEmprestimoInputData _revogacaoEmprestimoInputData;

        public override string AnalyticsScreenName => AnalyticsEvents.CapRevokeNav;

        public string InfoLabel => LanguageService["Message_Label_cap_revoke_title", "!REVOGAÇÃO DE CONTRATO DE CRÉDITO pessoal!", TextResource.MESSAGE].ToUpper();

        public string InfoTitle => LanguageService["Message_Label_cap_general_information", "!Informação!", TextResource.MESSAGE];

        public string InfoDescription => LanguageService["Message_Label_cap_revoke_info", "!A revogação prevista nos termos do artº 17º do Decreto-Lei 133/2009 de 2 de Junho, do crédito CA CREDITO PRONTO sem motivo, origina a sua imediata extinção. Ao revogar o contrato tem de obrigatoriamente devolver o montante integral que lhe foi mutuado, acrescido de juros vencidos até à data do reembolso integral, acrescido de imposto de selo sobre os juros. O imposto de selo cobrado na data de celebração do contrato e debitado na sua conta DO não é, nos termos da lei, devolvido pela instituição de crédito.!", TextResource.MESSAGE];

        public string AssociatedDOAccountText => LanguageService["Message_Label_cap_assoc_account_account", "!Conta DO associada!", TextResource.MESSAGE];

        public string ConfirmButtonTitle => LanguageService["Controls_Button_cap_credithire_confirm", "!CONFIRMAR!", TextResource.CONTROLS].ToUpper();

        public CapRevokeCreditViewModel()
        {
            // Set in the constructor so it is in place before any view lifecycle call.
            BackNavigationEnable = true;
        }

        /// <summary>
        /// The base load runs first here. The balance check waits for the simulation call, so
        /// TotalAmount is read only after that call has completed.
        /// </summary>
        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            LiquidationType = LiquidationType.Revoke;

            AssociatedDOAccount = EvreTor.Instance.SelectedCapCredit.NrContaAssociada;

            var selectedCredit = EvreTor.Instance.SelectedCapCredit;
            Title = $"{LanguageService["Message_Label_cap_contract", "!Contrato!", TextResource.MESSAGE]} {selectedCredit.NrConta}";


            var inputData = new SimulacaoTrnCreditoInputData
            {
                NrConta = EvreTor.Instance.SelectedCapCreditAccountNumber,
                Opcao = 4.ToString(),
                DataOperacao = DateTime.Now,
                Montante = EvreTor.Instance.CapReimburseAmount
            };
            ServiceCalled = nameof(SimulacaoTrnCredito);

            await CallWebService(async () => await ServiceManager.Current.Invoke<SimulacaoTrnCredito>(inputData));

            var balance = await BalanceManager.GetBalanceForAccount(EvreTor.Instance.SelectedCapCredit.NrContaAssociada);
            // A missing balance counts as zero, so funds are judged insufficient.
            var availableBalance = balance?.authorizedBalance ?? 0;

            // The comparison is strictly greater: a balance equal to TotalAmount, say 1200 against
            // 1200, counts as not enough.
            HasEnoughAvailableFunds = availableBalance > TotalAmount;
            // The result is stored in the shared liquidation cache so any other code that reads
            // the cache sees the outcome without repeating the check.
            EvreTor.Instance.CapLiquidationCache.HasEnoughBalance = HasEnoughAvailableFunds;

            InformationText = HasEnoughAvailableFunds
                                  ? LanguageService["Message_Label_cap_revoke_do_provisioned", "!Para que o seu pedido de revogação seja efectuado com sucesso necessita que a sua conta DO esteja devidamente provisonada com o montante total.!", TextResource.MESSAGE]
                                  : LanguageService["Message_Label_cap_revoke_insufficient_funds", "!O seu pedido de revogação, que foi recebido, exige o reembolso integral da quantia mutuada acrescida de juro diário. Dirija-se, por favor, à sua agência do Banco Exemplo para efectuar esse reembolso.!", TextResource.MESSAGE];

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("caprevokecredit");
            base.ViewWillAppear();
        }

        public override void ShowHelp()
        {
            if (string.IsNullOrEmpty(InfoDescription))
            {
                return;
            }

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationTotalNav, AnalyticsEvents.CapRevokeHelpNav);
            // Literal backslash-n sequences in the localized text are turned into line breaks. The
            // close label here has an empty default.
            NavigationService.ShowCapLiquidatePopup(InfoTitle, InfoDescription.Replace("\\n", "\n"), LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), true);
        }

        public async Task RevokeCreditAsync()
        {
            _revogacaoEmprestimoInputData = new RevogacaoEmprestimoInputData
            {
                SubscriptionId = EvreTor.Instance.CurrentSubscription,
                Montante = TotalAmount,
                NrContaEmprestimo = EvreTor.Instance.SelectedCapCredit.NrConta,
                NrContaDOAssociada = EvreTor.Instance.SelectedCapCredit.NrContaAssociada
            };

            try
            {
                ServiceCalled = nameof(RevogacaoEmprestimo);
                // The first overload is called with no challenge data, and any answer, including a
                // challenge request, goes through CallWebServiceSucceed.
                await CallWebService(async () => await CallTransactionWebService(_revogacaoEmprestimoInputData), false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called with no challenge data on the first send, as RevokeCreditAsync does.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(RevogacaoEmprestimoInputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<RevogacaoEmprestimo>(input, challengeData);
        }

        /// <summary>
        /// Resends the stored request with the given challenge data. It relies on RevokeCreditAsync
        /// having run first to fill the field.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(_revogacaoEmprestimoInputData, challengeData);
        }

        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            // The as cast gives null for any other type, but this method is only reached from the
            // challenge case. CallWebServiceSucceed is passed as the completion so the challenged
            // answer goes through the same switch.
            NavigationService.GoToCapChallenge(output as ChallengePositionsData,
                                               CallTransactionWebService,
                                               ChallengeBackAction,
                                               CallWebServiceSucceed);
        }

        public void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        public override void CallWebServiceFailed(ErrorData error)
        {
            // The base error handling runs first, and a version error also leaves this screen.
            base.CallWebServiceFailed(error);

            if (error.Type == ErrorType.ApplicationVersionError) NavigationService.GoBack();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case SucessData _: // Liquidation succeed
                    // After the fallback request below, the user is already on the completion
                    // screen, so its success needs no further action.
                    if (ServiceCalled == nameof(PedidoRevogacaoEmprestimo)) break;
                    // The associated account's cached balance is dropped so it reloads with the debit.
                    BalanceManager.RemoveEntryForAccount(EvreTor.Instance.SelectedCapCredit.NrContaAssociada);
                    GoCapRevokeCreditComplete();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapRevokeNav, AnalyticsEvents.CapRevokeCompleteNav);
                    break;
                case ChallengePositionsData _: // Challenge needed
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case SimulacaoTrnCreditoOutputData creditOutputData: // Get simulation data
                    UpdateInfoList(creditOutputData);
                    RaiseAllPropertiesChanged();
                    break;
                default: // Rest of situations
                    // An answer whose ErrorMessage equals the balance authorization message is
                    // turned into a revocation request.
                    if (output.ErrorMessage == AlriToApplication.Instance.BalanceAuthorizationMessage)
                    {
                        var inputData = new PedidoRevogacaoEmprestimoInputData
                        {
                            NrContaEmprestimo = EvreTor.Instance.SelectedCapCreditAccountNumber,
                            Opcao = 4.ToString(),
                            DataOperacao = DateTime.Now,
                            Montante = TotalAmount
                        };

                        ServiceCalled = nameof(PedidoRevogacaoEmprestimo);
                        // This call is not awaited: the request starts and navigation follows at
                        // once. The continuation reads the exception only when the task faults.
                        CallWebService(async () => await ServiceManager.Current.Invoke<PedidoRevogacaoEmprestimo>(inputData)).ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);

                        GoCapRevokeCreditComplete();
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapRevokeWithoutBalanceNav, AnalyticsEvents.CapRevokeWithoutBalanceCompleteNav);
                    }

                    // The base handler still receives the output, both on the request path and for
                    // any other answer.
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        private void GoCapRevokeCreditComplete()
        {
            // Both the success path and the request path use this method, so the operation is
            // recorded once per completion.
            EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CapRevokeCompleted);
            NavigationService.GoToCapRevokeCreditComplete();
        }
    }
}
