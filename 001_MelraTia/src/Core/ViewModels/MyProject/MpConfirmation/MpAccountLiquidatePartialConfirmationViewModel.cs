/*
 * Drives the confirmation step of a partial withdrawal from the savings account that backs the
 * user's goals. SetupAsync copies the amount, the per-goal balances and the goals from
 * EvreTor.Instance, fetching goals first if none are cached. ConfirmAsync sends a LevantamentoPP
 * request for a positive amount. CallWebServiceSucceed then switches on each reply type: a
 * challenge reply opens the challenge screen, and a success reply starts a WithdrawFromGoals
 * request. The WithdrawFromGoals reply opens the completion screen. Every path that ends the flow
 * hides the processing alert shown when confirming.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpAccountLiquidatePartialConfirmationViewModel: MpBaseConfirmationViewModel
    {
        /// <summary>
        /// Built by ConfirmAsync and kept so the CallTransactionWebService overload without an
        /// input argument can resend the same request.
        /// </summary>
        private LevantamentoPpInputData _levantamentoPpInput;

        /// <summary>
        /// Read from CurrentLiquidationValue in SetupAsync, and 0 when that is null; a value of
        /// zero or less makes ConfirmAsync skip the withdrawal request.
        /// </summary>
        private decimal _liquidationAmount;
        public List<GoalDto> Goals;
        /// <summary>
        /// Per-goal amounts matched to Goals by position: WithdrawFromGoalsAsync reads the entry at
        /// each goal's index, so this list needs at least as many entries as Goals, in the same
        /// order.
        /// </summary>
        public List<decimal> Balances;
        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidatePartialConfirmationNav;

        public override string ConstitutionAmountLabel => LanguageService["Message_Label_liquidation_amount", "!Montante de liquidação!", Language.TextResource.MESSAGE];

        public override string ButtonText => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", Language.TextResource.CONTROLS].ToUpper();

        public string AccountNumber { get; set; }

        /// <summary>
        /// SetupAsync is awaited before base.ViewDidLoad, so the fields and ConstitutionAmount are
        /// filled before the base runs.
        /// </summary>
        public override async void ViewDidLoad()
        {
            await SetupAsync();
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidatepartialconfirmation");

            base.ViewWillAppear();
        }

        private async Task SetupAsync()
        {
            AccountNumber = EvreTor.Instance.SavingsDOAccount;
                
            // Goals are requested only when none are cached; the GetGoalsOutputData case of
            // CallWebServiceSucceed stores the reply on EvreTor.Instance, which the lines below
            // read.
            if (EvreTor.Instance.MyProjectGoals?.Goals == null)
            {
                ServiceCalled = "GetGoals";
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetGoals>(new GetGoalsInputData()));
            }

            Goals = EvreTor.Instance.MyProjectGoals?.Goals;
            Balances = EvreTor.Instance.CurrentLiquidationBalances;
            _liquidationAmount = EvreTor.Instance.CurrentLiquidationValue ?? 0;
            ConstitutionAmount = VMFormatter.ToAmountFormat(_liquidationAmount);
        }

        public override async Task ConfirmAsync()
        {
            // The alert shown here is hidden on every branch that ends the flow: the completion
            // case, TransactionCompletedError, CallWebServiceFailed, or the zero-amount branch.
            AlertsService.ShowServiceProcessing("");

            _levantamentoPpInput = new LevantamentoPpInputData
            {
                DataValor = DateTime.UtcNow,
                Montante = _liquidationAmount,
                NrContaPp = EvreTor.Instance.SavingsAccountId,
                NrDoAssociada = AccountNumber
            };

            // A zero amount, including the default when no liquidation value was set, sends no
            // request and goes straight to the partial objective completion screen.
            if (_liquidationAmount > 0)
            {
                try
                {
                    // A challenge reply leads to the challenge screen, and a SucessData reply
                    // starts the goal withdrawal, both through CallWebServiceSucceed.
                    ServiceCalled = "LevantamentoPP";
                    await CallWebService(async () => await CallTransactionWebService(_levantamentoPpInput), false);

                }
                catch (Exception)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                }
            }
            else
            {
                AlertsService.HideServiceProcessing();
                NavigationService.GoToMpObjectiveLiquidatePartialComplete();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialConfirmationNav,AnalyticsEvents.MpObjectiveLiquidatePartialCompleteNav);
            }
        }

        public virtual void ChallengeBackAction() => NavigationService.GoBack();

        public async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null) => 
            await ServiceManager.Current.Invoke<LevantamentoPP>(input, challengeData);

        /// <summary>
        /// Resends _levantamentoPpInput, so it only produces a real request after ConfirmAsync has
        /// built that input.
        /// </summary>
        public virtual async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null) => 
            await CallTransactionWebService(_levantamentoPpInput, challengeData);

        public override async void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // For a positive amount the replies arrive in this order: an optional challenge,
            // SucessData, and then the WithdrawFromGoals reply that opens the completion screen.
            switch (output)
            {
                case ChallengePositionsData challenge:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case SucessData _:
                    // Drops the BalanceManager entry for SavingsDOAccount before the goal
                    // withdrawal is sent.
                    BalanceManager.RemoveEntryForAccount(EvreTor.Instance.SavingsDOAccount);
                    await WithdrawFromGoalsAsync();
                    break;
                case GetGoalsOutputData goalsOutput:
                    EvreTor.Instance.MyProjectGoals = goalsOutput;
                    break;
                case WithdrawFromGoalsOutputData _:
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpAccountLiquidationPartial);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialConfirmationNav, AnalyticsEvents.MpAccountLiquidatePartialCompleteNav);
                    NavigationService.GoToMpAccountLiquidatePartialComplete();
                    // The completion screen is requested first, and the processing alert is hidden
                    // half a second later.
                    await Task.Delay(500);
                    AlertsService.HideServiceProcessing();
                    break;
                default:
                    TransactionCompletedError(output);
                    break;
            }
        }

        private async Task WithdrawFromGoalsAsync()
        {
            var goalsInput = new WithdrawFromGoalsInputData {GoalWithdrawDto = new List<GoalWithdrawDto>()};

            // Goals can still be null if the GetGoals call during setup failed. One more fetch is
            // tried here, and if it also leaves nothing, the alert is hidden and no withdrawal is
            // sent.
            if (Goals == null)
            {
                ServiceCalled = "GetGoals";
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetGoals>(new GetGoalsInputData()), false);
                Goals = EvreTor.Instance.MyProjectGoals?.Goals;
                if (Goals == null)
                {
                    AlertsService.HideServiceProcessing();
                    return;
                }
            }

            // Example: Goals [A, B] with Balances [30, 20] gives entries A 30 and B 20, none
            // closing its goal. The index comes from IndexOf, which returns the first position
            // holding that goal.
            foreach (var goal in Goals)
            {
                goalsInput.GoalWithdrawDto.Add(new GoalWithdrawDto { GoalId = goal.Id, Amount = Balances[Goals.IndexOf(goal)], CloseGoal = false });
            }

            ServiceCalled = "WithdrawFromGoals";
            await CallWebService(async () => await ServiceManager.Current.Invoke<WithdrawFromGoals>(goalsInput), false);
        }

        public virtual void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var challenge = output as ChallengePositionsData;

            // The challenge screen receives the resend method, the back action and this class's
            // success handler, so its reply comes back into the same switch.
            NavigationService.GoToMpChallenge(challenge, CallTransactionWebService, ChallengeBackAction, CallWebServiceSucceed);
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Both branches hide the processing alert. Only the non-timeout branch reaches the
            // base handler, and it passes invalidateApplication as false.
            switch (ex)
            {
                case meltania.Exceptions.AlriToTimeOutException _:
                    HandleTimeoutException();
                    AlertsService.HideServiceProcessing();
                    break;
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
