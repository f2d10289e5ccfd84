/*
 * Confirms a partial liquidation from the single goal in EvreTor.Instance.GoalCache. ViewDidLoad
 * captures the liquidation amount and the goal id from shared state, and ConfirmAsync sends them
 * in one WithdrawFromGoal request with CloseGoal false. A WithdrawFromGoal result moves to the
 * completion screen, and any other output goes through timeout handling. Both branches hide the
 * processing overlay after a half-second delay.
 */
using DorroVan;
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpSyncObjectiveLiquidatePartialConfirmationViewModel : MpBaseConfirmationViewModel
    {
        private LevantamentoPpInputData _levantamentoPpInputData;
        /// <summary>
        /// _liquidationAmount and _currentGoalId are set only when ViewDidLoad finds both an
        /// operation date and a liquidation value. Otherwise they keep 0 and null, and ConfirmAsync
        /// sends those.
        /// </summary>
        private decimal _liquidationAmount;
        private string _currentGoalId;

        public override string AnalyticsScreenName => AnalyticsEvents.MpSyncObjectiveLiquidatePartialConfirmationNav;
        public override string ConstitutionAmountLabel => LanguageService["Message_Label_liquidation_amount", "!Montante de liquidação!", TextResource.MESSAGE];
        public override string ButtonText => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", TextResource.CONTROLS].ToUpper();

        public override void ViewDidLoad()
        {
            // The label falls back to 0 when no liquidation value is set, so it is still formatted
            // on the error branch below.
            ConstitutionAmount = DorroVan.VMFormatter.ToAmountFormat(EvreTor.Instance.CurrentLiquidationValue.GetValueOrDefault(0));

            // Both values are required; if either is missing, the screen goes through timeout
            // handling instead of preparing the request.
            if (EvreTor.Instance.CurrentOperationDate.HasValue && EvreTor.Instance.CurrentLiquidationValue.HasValue)
            {
                _levantamentoPpInputData = new LevantamentoPpInputData
                {
                    DataValor = EvreTor.Instance.CurrentOperationDate.Value,
                    Montante = EvreTor.Instance.CurrentLiquidationValue.Value,
                    NrContaPp = EvreTor.Instance.SavingsAccountId,
                    NrDoAssociada = EvreTor.Instance.SavingsDOAccount
                };
                _liquidationAmount = EvreTor.Instance.CurrentLiquidationValue.Value;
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
            EvreTor.Instance.LocationID = GetLocationIDString("mpsyncobjectiveliquidatepartialconfirmation");
            base.ViewWillAppear();
        }

        public override async Task ConfirmAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            try
            {
                ServiceCalled = nameof(WithdrawFromGoal);
                await CallWebService(async () => await ServiceManager.Current.Invoke<WithdrawFromGoal>(new WithdrawFromGoalInputData
                {
                    Amount = _liquidationAmount,
                    GoalId = _currentGoalId,
                    CloseGoal = false
                }), false, "");
            }
            catch (Exception e)
            {
                // A thrown exception is written to the console and only the overlay is closed; no
                // alert is shown.
                Console.WriteLine(e);
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        public override async void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case WithdrawFromGoalOutputData _:
                    NavigationService.GoToMpObjectiveLiquidatePartialComplete();
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpSyncLiquidation);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpSyncObjectiveLiquidatePartialConfirmationNav, AnalyticsEvents.MpSyncObjectiveLiquidatePartialCompleteNav);

                    // Navigation starts before the delay, so the overlay stays up for half a
                    // second over the transition.
                    await Task.Delay(500);
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    break;
                default:
                    TransactionCompletedError(output);
                    break;
            }
        }

        void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        /// <summary>
        /// async void, so CallWebServiceSucceed returns without waiting for the delay; the overlay
        /// closes half a second after the timeout handling.
        /// </summary>
        private async void TransactionCompletedError(OutputData output)
        {
            HandleTimeoutException();

            await Task.Delay(500);
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }
    }
}
