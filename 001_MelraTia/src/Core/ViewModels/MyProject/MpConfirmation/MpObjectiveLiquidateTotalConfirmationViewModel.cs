/*
 * Confirms a total liquidation of a savings goal, optionally closing it. ViewDidLoad copies the
 * operation date, liquidation value and close flag from EvreTor.Instance into a LevantamentoPP
 * request. If any of them is missing, it handles a timeout and returns to the objectives list.
 * ConfirmAsync chooses by amount: a non-zero amount sends the account withdrawal first, and its
 * SucessData triggers WithdrawFromGoal with the close flag. A zero amount either calls CloseGoal
 * or goes straight to the completion screen. CallWebServiceSucceed routes every result, including
 * challenge responses, by output type.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpObjectiveLiquidateTotalConfirmationViewModel : MpBaseConfirmationViewModel
    {
        private LevantamentoPpInputData _levantamentoPpInputData;
        private decimal _liquidationAmount;
        private string _currentGoalId;
        /// <summary>
        /// Taken from CurrentLiquidationCloseGoal. With a zero amount it decides between CloseGoal
        /// and going straight to completion; otherwise it is passed to WithdrawFromGoal.
        /// </summary>
        private bool _closeGoal;

        public override string AnalyticsScreenName => AnalyticsEvents.MpObjectiveLiquidateTotalConfirmationNav;
        public override string ConstitutionAmountLabel => LanguageService["Message_Label_liquidation_amount", defaultValue:"!Montante de liquidação!", textResource: TextResource.MESSAGE];
        public override string ButtonText => LanguageService["Controls_Buton_mp_confirm", defaultValue:"!Confirmar!", textResource: TextResource.CONTROLS].ToUpper();

        public override void ViewDidLoad()
        {
            ConstitutionAmount = VMFormatter.ToAmountFormat(EvreTor.Instance.CurrentLiquidationValue.GetValueOrDefault(decimal.Zero));
            
            // All three values must be present, because each is cast below and casting a null
            // nullable throws.
            if (EvreTor.Instance.CurrentOperationDate != null
                && EvreTor.Instance.CurrentLiquidationValue != null
                && EvreTor.Instance.CurrentLiquidationCloseGoal != null)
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
                _closeGoal = (bool) EvreTor.Instance.CurrentLiquidationCloseGoal;
            }
            else
            {
                HandleTimeoutException();
                NavigationService.GoToMpObjectivesList();
            }

            base.ViewDidLoad();
        }
        
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidatetotalconfirmation");
            base.ViewWillAppear();
        }
        
        public override async Task ConfirmAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            // Amount 0 with the close flag true calls only CloseGoal. Amount 0 with false sends
            // nothing and shows the completion screen. Amount 50 sends LevantamentoPP for 50 and,
            // on SucessData, WithdrawFromGoal for 50 with the flag.
            if (_liquidationAmount == decimal.Zero)
            {
                if (_closeGoal)
                {
                    try
                    {
                        ServiceCalled = "CloseGoal";
                        await CallWebService(async () => await ServiceManager.Current.Invoke<CloseGoal>(new CloseGoalInputData()
                                                             {
                                                                 Id = _currentGoalId
                                                             }), false);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        EvreTor.Instance.AlertsService.HideServiceProcessing();
                    }
                }
                else
                {
                    // No service call is made here, so the indicator is hidden before navigating.
                    AlertsService.HideServiceProcessing();
                    NavigationService.GoToMpObjectiveLiquidateTotalComplete();
                }
            }
            else
            {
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
        }
        
        private void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            ChallengePositionsData challengePositionsData = output as ChallengePositionsData;
            // The success callback sends the challenge outcome back through CallWebServiceSucceed,
            // so a SucessData after a challenge follows the same path.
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
                    NavigationService.GoToMpObjectiveLiquidateTotalComplete();
                    // This path logs only the screen change; the CloseGoal case below also records
                    // the operation as executed.
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectiveLiquidateTotalConfirmationNav, AnalyticsEvents.MpObjectiveLiquidateTotalCompleteNav);
                    await Task.Delay(500);
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    break;
                case CloseGoalOutputData _:
                    NavigationService.GoToMpObjectiveLiquidateTotalComplete();
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpObjectiveLiquidationTotal);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectiveLiquidateTotalConfirmationNav, AnalyticsEvents.MpObjectiveLiquidateTotalCompleteNav);
                    await Task.Delay(500);
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    break;
                // Once the account withdrawal succeeds, the cached balance entry for the DO
                // account is removed and the goal is debited by the same amount, closing it if
                // _closeGoal is set.
                case SucessData _:
                    BalanceManager.RemoveEntryForAccount(EvreTor.Instance.SavingsDOAccount);
                    ServiceCalled = "WithdrawFromGoal";
                    await CallWebService(async () => await ServiceManager.Current.Invoke<WithdrawFromGoal>(new WithdrawFromGoalInputData()
                                                           {
                                                               Amount = _liquidationAmount,
                                                               GoalId = _currentGoalId,
                                                               CloseGoal = _closeGoal
                                                           }), true);
                    break;
                // Any output type not matched above goes through timeout handling.
                default:
                    TransactionCompletedError(output);
                    break;
            }
        }

        private static async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<LevantamentoPP>(input, challengeData);
        }
        
        /// <summary>
        /// Lets a caller resend the stored request by passing only challenge data; the two-argument
        /// call resolves to the static overload.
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
        /// Unlike the partial-liquidation screen, the indicator is hidden right away, with no
        /// delay.
        /// </summary>
        private void TransactionCompletedError(OutputData output)
        {
            HandleTimeoutException();
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }
        
    }
}
