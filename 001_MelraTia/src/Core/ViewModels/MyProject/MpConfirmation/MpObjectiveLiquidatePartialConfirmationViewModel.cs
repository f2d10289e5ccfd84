/*
 * Confirms a partial withdrawal from a savings goal. ViewDidLoad builds a LevantamentoPP request
 * from the operation date, liquidation value and accounts held on EvreTor.Instance, and
 * ConfirmAsync sends it. CallWebServiceSucceed routes each result by type: a challenge response
 * opens the challenge screen, and SucessData triggers WithdrawFromGoal for the same amount with
 * the goal left open. The withdrawal result leads to the completion screen, and any other output
 * is treated as a timeout.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpObjectiveLiquidatePartialConfirmationViewModel : MpBaseConfirmationViewModel
    {
        private LevantamentoPpInputData _levantamentoPpInputData;
        private decimal _liquidationAmount;
        private string _currentGoalId;

        public override string AnalyticsScreenName => AnalyticsEvents.MpObjectiveLiquidatePartialConfirmationNav;
        public override string ConstitutionAmountLabel => LanguageService["Message_Label_liquidation_amount", defaultValue:"!Montante de liquidação!", textResource: TextResource.MESSAGE];
        public override string ButtonText => LanguageService["Controls_Buton_mp_confirm", defaultValue:"!Confirmar!", textResource: TextResource.CONTROLS].ToUpper();

        public override void ViewDidLoad()
        {
            // GetValueOrDefault formats 0 when no value is set, so the label is filled even if the
            // guard below fails.
            ConstitutionAmount = VMFormatter.ToAmountFormat(EvreTor.Instance.CurrentLiquidationValue.GetValueOrDefault(decimal.Zero));
            
            // Both values are cast below, and casting a null nullable throws, so a missing value
            // falls back to timeout handling instead.
            if (EvreTor.Instance.CurrentOperationDate != null && EvreTor.Instance.CurrentLiquidationValue != null)
            {
                _levantamentoPpInputData = new LevantamentoPpInputData
                {
                    DataValor = (DateTime) EvreTor.Instance.CurrentOperationDate,
                    Montante = (decimal) EvreTor.Instance.CurrentLiquidationValue,
                    NrContaPp = EvreTor.Instance.SavingsAccountId,
                    NrDoAssociada = EvreTor.Instance.SavingsDOAccount
                };
                _liquidationAmount = (decimal)EvreTor.Instance.CurrentLiquidationValue;
                _currentGoalId = EvreTor.Instance.GoalCache.Goal.Id;
            }
            else
            {
                HandleTimeoutException();
            }
            
            base.ViewDidLoad();
        }
        
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidatepartialconfirmation");
            base.ViewWillAppear();
        }
        
        /// <summary>
        /// If sending throws, the exception is written to the console and the processing indicator
        /// is hidden.
        /// </summary>
        public override  async Task ConfirmAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            try
            {
                ServiceCalled = "LevantamentoPP";
                await CallWebService(async () => await CallTransactionWebService(_levantamentoPpInputData), false);

            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }
        
        private void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            ChallengePositionsData challengePositionsData = output as ChallengePositionsData;
            // The success callback feeds the challenge outcome back into CallWebServiceSucceed, so
            // a SucessData after a challenge takes the same path as one without it.
            NavigationService.GoToMpChallenge(challengePositionsData: challengePositionsData, CallTransactionWebService, ChallengeBackAction, (o) => { CallWebServiceSucceed(o); }, true);
        }
        
        public override async  void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);
            switch (output)
            {
                case ChallengePositionsData _:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case WithdrawFromGoalOutputData _:
                    NavigationService.GoToMpObjectiveLiquidatePartialComplete();
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpObjectiveLiquidationPartial);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectiveLiquidatePartialConfirmationNav, AnalyticsEvents.MpObjectiveLiquidatePartialCompleteNav);
                    await Task.Delay(500);
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    break;
                // After the account withdrawal succeeds, the cached balance entry for the DO
                // account is removed and the goal is debited by the same amount. CloseGoal false
                // keeps the goal open.
                case SucessData _:
                    BalanceManager.RemoveEntryForAccount(EvreTor.Instance.SavingsDOAccount);
                    ServiceCalled = "WithdrawFromGoal";
                    await CallWebService(async () => await ServiceManager.Current.Invoke<WithdrawFromGoal>(new WithdrawFromGoalInputData()
                                         {
                                             Amount = _liquidationAmount,
                                             GoalId = _currentGoalId,
                                             CloseGoal = false
                                         }), false);
                    break;
                // Any output type not matched above, known or not, goes through timeout handling.
                default:
                    TransactionCompletedError(output);
                    break;
            }
        }

        /// <summary>
        /// The two-argument call in the instance overload below resolves to this static method.
        /// </summary>
        private static async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<LevantamentoPP>(input, challengeData);
        }
        
        /// <summary>
        /// Lets a caller resend the stored request by passing only challenge data.
        /// </summary>
        private async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(_levantamentoPpInputData, challengeData);
        }
        
        private void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        /// <summary>
        /// Because this is async void and not awaited, the half-second delay before hiding the
        /// indicator does not hold up CallWebServiceSucceed.
        /// </summary>
        private async void TransactionCompletedError(OutputData output)
        {
            HandleTimeoutException();
            await Task.Delay(500);
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }
    }
}
