/*
 * Confirms a partial liquidation spread over all goals. SetupAsync loads the goal list if none is
 * cached and pairs it with EvreTor.Instance.CurrentLiquidationBalances, and ConfirmAsync sends one
 * WithdrawFromGoals request with an amount for each goal. Service results arrive in
 * CallWebServiceSucceed, which stores goals, goals-vision and account data on EvreTor.Instance.
 * After the withdrawal it refreshes the goals vision before showing the completion screen.
 */
using DorroVan;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using meltania.Exceptions;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using meltania.Proxies.MyProject;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpSyncAccountLiquidatePartialConfirmationViewModel : MpBaseConfirmationViewModel
    {
        /// <summary>
        /// Taken from CurrentLiquidationValue, with null read as 0. A value of 0 or less skips the
        /// service call altogether.
        /// </summary>
        private decimal _liquidationAmount;
        public List<GoalDto> Goals;
        public List<decimal> Balances;

        public override string AnalyticsScreenName => AnalyticsEvents.MpSyncObjectiveLiquidatePartialConfirmationNav;
        public override string ButtonText => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", TextResource.CONTROLS].ToUpper();
        public string AccountNumber { get; set; }
        public override string ConstitutionAmountLabel => LanguageService["Message_Label_liquidation_amount", "!Montante de liquidação!", TextResource.MESSAGE];

        /// <summary>
        /// async void: base.ViewDidLoad runs only after SetupAsync has finished, including any
        /// GetGoals call.
        /// </summary>
        public override async void ViewDidLoad()
        {
            await SetupAsync();

            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpsyncaccountliquidatepartialconfirmation");
            base.ViewWillAppear();
        }

        private async Task SetupAsync()
        {
            AccountNumber = EvreTor.Instance.SavingsDOAccount;

            // GetGoals is called only when no goal list is cached. Its result is stored by the
            // GetGoalsOutputData case in CallWebServiceSucceed, and the next line reads whatever
            // MyProjectGoals holds afterwards, which may still be null.
            if (EvreTor.Instance.MyProjectGoals?.Goals == null)
            {
                ServiceCalled = nameof(Services.MyProject.GetGoals);
                await CallWebService(async () => await ServiceManager.Current.Invoke<Services.MyProject.GetGoals>(new GetGoalsInputData()), true, "");
            }
            Goals = EvreTor.Instance.MyProjectGoals?.Goals;
            Balances = EvreTor.Instance.CurrentLiquidationBalances;
            _liquidationAmount = EvreTor.Instance.CurrentLiquidationValue.GetValueOrDefault(0);
            ConstitutionAmount = DorroVan.VMFormatter.ToAmountFormat(_liquidationAmount);
        }

        public override async Task ConfirmAsync()
        {
            AlertsService.ShowServiceProcessing("");

            // With nothing to withdraw, the overlay is closed and the flow jumps to the completion
            // screen without calling any service.
            if (_liquidationAmount > 0)
            {
                try
                {
                    await WithdrawFromGoalsAsync();
                }
                catch (Exception)
                {
                    // Any exception from building or sending the request only closes the overlay;
                    // no alert is shown here.
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                }
            }
            else
            {
                AlertsService.HideServiceProcessing();
                NavigationService.GoToMpObjectiveLiquidatePartialComplete();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialConfirmationNav, AnalyticsEvents.MpObjectiveLiquidatePartialCompleteNav);
            }
        }

        public virtual void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        public override async void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case WithdrawFromGoalsOutputData _:
                    {
                        EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpSyncLiquidation);
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialConfirmationNav, AnalyticsEvents.MpAccountLiquidatePartialCompleteNav);

                        // The goals vision is fetched again without UI before navigating; the
                        // GetGoalsVisionOutputData case below is the branch that stores such a
                        // result.
                        await CallWebServiceWithoutUi(() => ServiceManager.Current.Invoke<GetGoalsVision>(new GetGoalsVisionInputData()));

                        NavigationService.GoToMpAccountLiquidatePartialComplete();

                        await Task.Delay(500);
                        AlertsService.HideServiceProcessing();
                        break;
                    }
                case ConsultaCompletaOutputData consultaCompleta:
                    EvreTor.Instance.ConsultaCompleta = consultaCompleta;
                    break;

                case GetGoalsVisionOutputData goalsVisionOutput:
                    EvreTor.Instance.MyProjectGoalsVision = goalsVisionOutput;
                    break;

                case GetGoalsOutputData goalsOutput:
                    EvreTor.Instance.MyProjectGoals = goalsOutput;
                    break;

                // Any output type not listed, including a successful result from an unexpected
                // service, is handled like a timeout and closes the overlay.
                default:
                    TransactionCompletedError(output);
                    break;
            }
        }

        private async Task WithdrawFromGoalsAsync()
        {
            // Example: Goals [A, B] with Balances [10, 20] produce two entries, A with 10 and B
            // with 20, and none of them closes its goal. Balances needs at least as many entries
            // as Goals, and IndexOf returns the first match, so the pairing depends on list order.
            var goalsInput = new WithdrawFromGoalsInputData
            {
                GoalWithdrawDto = new List<GoalWithdrawDto>()
            };

            foreach (var goal in Goals)
            {
                goalsInput.GoalWithdrawDto.Add(new GoalWithdrawDto
                {
                    GoalId = goal.Id,
                    Amount = Balances[Goals.IndexOf(goal)],
                    CloseGoal = false
                });
            }

            ServiceCalled = nameof(WithdrawFromGoals);
            await CallWebService(async () => await ServiceManager.Current.Invoke<WithdrawFromGoals>(goalsInput), false, "");
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Both branches close the overlay; non-timeout errors go to the base handler with
            // invalidateApplication set to false whatever the argument.
            switch (ex)
            {
                case AlriToTimeOutException _:
                {
                    HandleTimeoutException();
                    AlertsService.HideServiceProcessing();
                    break;
                }
                default:
                    base.CallWebServiceFailed(ex, false);
                    AlertsService.HideServiceProcessing();
                    break;
            }
        }
        private void TransactionCompletedError(OutputData output)
        {
            HandleTimeoutException();
            AlertsService.HideServiceProcessing();
        }
    }
}
