/*
 * Confirms a partial early repayment of the selected contract. ViewDidLoad marks the type as
 * Partial, compares the associated account's authorized balance with
 * EvreTor.Instance.CapReimburseAmount, and picks the button and info texts. It then runs a
 * SimulacaoTrnCredito call whose result fills the info rows, and the base ViewDidLoad, which sets
 * the title, runs only after that call finishes. ConfirmAsync sends an AmortizacaoEmprestimo
 * request when the balance is enough and otherwise leaves the screen. Results from both calls
 * reach CallWebServiceSucceed, which sends challenges to the challenge screen, success to the
 * completion screen and the simulation to UpdateInfoList.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.ObsaBex.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidatePartial
{
    public class CapLiquidatePartialConfirmationViewModel : CapBaseConfirmationViewModel
    {
        /// <summary>
        /// Kept so that the challenge screen can resend the same amortization request with the
        /// challenge answer.
        /// </summary>
        private AmortizacaoEmprestimoInputData _amortizacaoEmprestimoInputData;
        public override string AnalyticsScreenName => AnalyticsEvents.CapLiquidationPartialConfirmationNav;

        public override string SubtitleBold => LanguageService["Message_Label_cap_repayment_partial", "!Parcial!", TextResource.MESSAGE].ToUpper();

        public override string InformationBottom => LanguageService["Message_Label_cap_repayment_after_conclude_info",
                                                        "!Após confirmar a operação consulte o novo quadro de reembolso do seu CA Crédito Pronto disponível nos documentos digitais no serviço Online.!", TextResource.MESSAGE];

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capliquidatepartialconfirmation");
            base.ViewWillAppear();
        }

        public override async void ViewDidLoad()
        {
            // Set before the simulation because UpdateInfoList reads it when the result arrives.
            LiquidationType = LiquidationType.Partial;

            var balance = await BalanceManager.GetBalanceForAccount(EvreTor.Instance.SelectedCapCredit.NrContaAssociada);
            // A missing balance counts as zero, which makes the check below fail for any positive
            // amount.
            var availableBalance = balance != null ? balance.authorizedBalance : decimal.Zero;

            // The comparison is strictly greater: a balance of 500 against an amount of 500 is not
            // enough, so the button offers to adjust the amount.
            HasEnoughBalance = availableBalance > EvreTor.Instance.CapReimburseAmount;

            ButtonText = HasEnoughBalance ? LanguageService["Controls_Button_cap_credithire_confirm", "!Confirmar!", TextResource.CONTROLS].ToUpper()
                             : LanguageService["Controls_Button_cap_credithire_adjust_amount", "!ajustar o montante!", TextResource.CONTROLS].ToUpper();

            InformationText = HasEnoughBalance
                                  ? LanguageService["Message_Label_cap_repayment_require_funds_info", "!Para que o seu pedido de reembolso seja efectuado com sucesso necessita que a sua conta DO esteja devidamente provisionada com o montante total.!", TextResource.MESSAGE]
                                  : LanguageService["Message_Label_cap_repayment_opt_goback_info", "!Pode voltar atrás e ajustar o montante ou regressar à sua lista de contratos.!", TextResource.MESSAGE];

            var inputData = new SimulacaoTrnCreditoInputData
            {
                NrConta = EvreTor.Instance.SelectedCapCreditAccountNumber,
                Opcao = 2.ToString(),
                DataOperacao = DateTime.Now,
                Montante = EvreTor.Instance.CapReimburseAmount
            };

            ServiceCalled = "SimulacaoTrnCredito";
            await CallWebService(async () => await ServiceManager.Current.Invoke<SimulacaoTrnCredito>(inputData), true);

            base.ViewDidLoad();
        }

        /// <summary>
        /// One button, two outcomes: when the balance is too low, its text asks the user to adjust
        /// the amount, and pressing it leaves the screen instead of sending anything.
        /// </summary>
        public override async Task ConfirmAsync()
        {
            if (HasEnoughBalance)
            {
                await
                    CallPartialLiquidationWebservice(new AmortizacaoEmprestimoInputData
                    {
                        SubscriptionId = EvreTor.Instance.CurrentSubscription,
                        Montante = EvreTor.Instance.CapReimburseAmount,
                        NrContaEmprestimo = EvreTor.Instance.SelectedCapCredit.NrConta,
                        NrContaDOAssociada = EvreTor.Instance.SelectedCapCredit.NrContaAssociada
                    });
            }
            else
            {
                NavigateBack();
            }
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                // This calls this class's own CallWebServiceSucceedWithChallenge, so a challenge
                // resends the amortization input and not the base class's liquidation input.
                case ChallengePositionsData challengeData:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                // A success result records analytics and opens the completion screen.
                case SucessData sucessData:
                    // The associated account's cached balance is dropped so it reloads with the repayment.
                    BalanceManager.RemoveEntryForAccount(EvreTor.Instance.SelectedCapCredit.NrContaAssociada);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapLiquidationPartialConfirmationNav, AnalyticsEvents.CapLiquidationPartialCompleteNav);
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CapLiquidationPartialCompleted);
                    NavigationService.GoToCapLiquidatePartialComplete();
                    break;
                // The simulation requested in ViewDidLoad arrives here and rebuilds the info rows.
                case SimulacaoTrnCreditoOutputData simulacaoTrnCreditoOutput:
                    UpdateInfoList(simulacaoTrnCreditoOutput);
                    RaiseAllPropertiesChanged();
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            HasServiceError = true;
        }

        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);
        }

        /// <summary>
        /// This has the same signature as the non-virtual base method, so it hides it instead of
        /// overriding it. A call made through a base-typed reference still reaches the base
        /// version.
        /// </summary>
        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            NavigationService.GoToCapChallenge(output as ChallengePositionsData, CallTransactionAmortizacaoWebService, ChallengeBackAction, CallWebServiceSucceed, true);
        }

        private async Task CallPartialLiquidationWebservice(AmortizacaoEmprestimoInputData input)
        {
            // Stored before the call because a challenge result from it triggers a resend of this
            // input.
            _amortizacaoEmprestimoInputData = input;
            try
            {
                ServiceCalled = "AmortizacaoEmprestimo";
                await CallWebService(async () => await CallTransactionAmortizacaoWebService(input));
            }
            catch (Exception)
            {
            }
        }

        public async Task<OutputData> CallTransactionAmortizacaoWebService(AmortizacaoEmprestimoInputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<AmortizacaoEmprestimo>(input, challengeData);
        }

        /// <summary>
        /// Passed to the challenge screen as the retry call; it uses the input stored by
        /// CallPartialLiquidationWebservice.
        /// </summary>
        public async Task<OutputData> CallTransactionAmortizacaoWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionAmortizacaoWebService(_amortizacaoEmprestimoInputData, challengeData);
        }
    }
}
