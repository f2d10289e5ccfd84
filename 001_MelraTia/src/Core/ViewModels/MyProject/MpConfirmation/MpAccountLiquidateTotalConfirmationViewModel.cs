/*
 * Drives the confirmation step of taking the whole balance out of the goals' savings account, with
 * or without deleting the project. Setup reads the cached goals and their total balance, fetching
 * them if needed, and leaves the screen when none can be had. The DeleteMyProject flag on
 * EvreTor.Instance picks the route. With the flag set, a LiquidacaoTotalPoupanca request is sent,
 * and on success CloseMyProject follows. Without it, a LevantamentoPP request for the balance is
 * sent, and on success every goal is closed through WithdrawFromGoals. Challenge replies resend
 * whichever request the flag selects, and either final reply opens the total-liquidation
 * completion screen.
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
using meltania.Security;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpAccountLiquidateTotalConfirmationViewModel: MpBaseConfirmationViewModel
    {
        /// <summary>
        /// Each of these two fields holds the request ConfirmAsync built for one route, so the
        /// matching overload without an input argument can resend it after a challenge.
        /// </summary>
        private LevantamentoPpInputData _levantamentoPpInputData;
        private LiquidacaoTotalPoupancaInputData _levantamentoTotalPpInputData;
        public List<GoalDto> Goals;
        /// <summary>
        /// TotalBalance of the cached goals, or 0 when null; it is the amount sent on either route.
        /// </summary>
        public decimal Balance;

        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidateTotalConfirmationNav;

        public override string ConstitutionAmountLabel => LanguageService["Message_Label_liquidation_amount", "!Montante de liquidação!", Language.TextResource.MESSAGE];

        public override string ButtonText => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", Language.TextResource.CONTROLS].ToUpper();

        public string AccountNumber { get; set; }

        /// <summary>
        /// Set to local DateTime.Now in Setup and sent as the DataValor of the withdrawal.
        /// </summary>
        public DateTime RefundDate { get; set; }

        public override async void ViewDidLoad()
        {
            // Setup is awaited before base.ViewDidLoad, so the balance, goals and date are in
            // place first.
            await Setup();
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidatetotalconfirmation");

            base.ViewWillAppear();
        }

        private async Task Setup()
        {
            AccountNumber = EvreTor.Instance.SavingsDOAccount;
                
            // Goals are fetched only when none are cached; the GetGoalsOutputData case below
            // stores the reply, which the null check that follows reads.
            if (EvreTor.Instance.MyProjectGoals?.Goals == null)
            {
                ServiceCalled = "GetGoals";
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetGoals>(new GetGoalsInputData()));
            }
            // GetGoals may have failed, in which case there are no goals to read, nor a balance to
            // confirm, so the screen goes back.
            if (EvreTor.Instance.MyProjectGoals == null)
            {
                NavigationService.GoBack();
                return;
            }
            // The balance and goals come from the same cached reply, so ConstitutionAmount shows
            // the amount that ConfirmAsync will send.
            Balance = EvreTor.Instance.MyProjectGoals.TotalBalance ?? 0;
            ConstitutionAmount = VMFormatter.ToAmountFormat(Balance);
            Goals = EvreTor.Instance.MyProjectGoals.Goals;
            RefundDate = DateTime.Now;
        }

        public virtual void ChallengeBackAction() => NavigationService.GoBack();
        
        public override async Task ConfirmAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            
            // DeleteMyProject is read again in CallWebServiceSucceed and
            // CallWebServiceSucceedWithChallenge, and only the CloseMyProject reply resets it, so
            // it has to stay unchanged through the whole flow.
            if (EvreTor.Instance.DeleteMyProject)
            {
                // The closure request is sent whatever Balance is; only the withdrawal route below
                // checks for a positive amount.
                _levantamentoTotalPpInputData = new LiquidacaoTotalPoupancaInputData
                {
                    IdCanal = "CA-Online",
                    SubscriptionId = CAOnlineSession.Current.SubscriptionId,
                    NrCtaPP = EvreTor.Instance.SavingsAccountId,
                    Montante = Balance
                };
                
                try
                {
                    ServiceCalled = "LiquidacaoTotalPoupanca";
                    await CallWebService(async () => await CallClosureWebservice(_levantamentoTotalPpInputData), false);

                }
                catch (Exception e)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    Console.WriteLine(e);
                }
            }
            else
            {
                _levantamentoPpInputData = new LevantamentoPpInputData
                {
                    DataValor = RefundDate,
                    Montante = Balance,
                    NrContaPp = EvreTor.Instance.SavingsAccountId,
                    NrDoAssociada = AccountNumber
                };

                // Example: with Balance 0 no LevantamentoPP request is sent, and the goals are
                // closed at once with their own balances.
                if (Balance > 0)
                {
                    try
                    {
                        ServiceCalled = "LevantamentoPP";
                        await CallWebService(async () => await CallTransactionWebService(_levantamentoPpInputData), false);
                    }

                    catch (Exception e)
                    {
                        EvreTor.Instance.AlertsService.HideServiceProcessing();
                        Console.WriteLine(e);
                    }
                }
                else
                {
                    // Nothing to withdraw, so only the goals are closed; their reply opens the
                    // completion screen.
                    await WithdrawFromGoals();
                }
            }
        }

        public async Task<OutputData> CallClosureWebservice(InputData input, ChallengeData challengeData = null) => 
            await ServiceManager.Current.Invoke<LiquidacaoTotalPoupanca>(input, challengeData);

        /// <summary>
        /// Resends _levantamentoTotalPpInput; it only produces a real request after ConfirmAsync
        /// has taken the DeleteMyProject route.
        /// </summary>
        public virtual async Task<OutputData> CallClosureWebservice(ChallengeData challengeData = null) => 
            await CallClosureWebservice(_levantamentoTotalPpInputData, challengeData);

        public async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null) => 
            await ServiceManager.Current.Invoke<LevantamentoPP>(input, challengeData);

        /// <summary>
        /// Resends _levantamentoPpInputData; it only produces a real request after ConfirmAsync has
        /// taken the withdrawal route.
        /// </summary>
        public virtual async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null) => 
            await CallTransactionWebService(_levantamentoPpInputData, challengeData);

        public override async void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case GetGoalsOutputData goalsOutput:
                    EvreTor.Instance.MyProjectGoals = goalsOutput;
                    Goals = goalsOutput.Goals;
                    break;
                case ChallengePositionsData challenge:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case SucessData _:
                    // After the money request succeeds, either CloseMyProject or the goal
                    // withdrawal is awaited before the account's BalanceManager entry is dropped.
                    if (EvreTor.Instance.DeleteMyProject)
                    {
                        ServiceCalled = "CloseMyProject";
                        await CallWebService(() =>
                            ServiceManager.Current.Invoke<CloseMyProject>(new CloseMyProjectInputData()));
                    }
                    else
                        await WithdrawFromGoals();
                    BalanceManager
                        .RemoveEntryForAccount(EvreTor.Instance.SavingsDOAccount);
                    break;
                
                case CloseMyProjectOutputData _:
                    // Clearing the account id and resetting the flag means a later ConfirmAsync
                    // takes the withdrawal route again.
                    EvreTor.Instance.SavingsAccountId = null;
                    EvreTor.Instance.DeleteMyProject = false;
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpAccountLiquidationTotal);
                    NavigationService.GoToMpAccountLiquidateTotalComplete();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidateTotalConfirmationNav, AnalyticsEvents.MpAccountLiquidateTotalCompleteNav);
                    // The completion screen is requested before the processing alert is hidden,
                    // half a second later; the WithdrawFromGoals case below does the same.
                    await Task.Delay(500);
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    break;
                case WithdrawFromGoalsOutputData _:
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpAccountLiquidationTotal);
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidateTotalConfirmationNav, AnalyticsEvents.MpAccountLiquidateTotalCompleteNav);
                    NavigationService.GoToMpAccountLiquidateTotalComplete();
                    await Task.Delay(500);
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    break;
                default:
                    TransactionCompletedError(output);
                    break;
            }
        }

        /// <summary>
        /// Uses Goals without a null check; Setup either fills it or leaves the screen before
        /// ConfirmAsync can run.
        /// </summary>
        private async Task WithdrawFromGoals()
        {
            AlertsService.ShowServiceProcessing("");
            var goalsInput = new WithdrawFromGoalsInputData { GoalWithdrawDto = new List<GoalWithdrawDto>() };

            // Each goal is closed with its own balance, and a null balance becomes 0. Example: A
            // with 20 and B with null give A 20 and B 0, both closing.
            foreach (var goal in Goals)
            {
                goalsInput.GoalWithdrawDto.Add(new GoalWithdrawDto { GoalId = goal.Id, Amount = goal.Balance ?? 0, CloseGoal = true });
            }

            ServiceCalled = "WithdrawFromGoals";
            await CallWebService(async () => await ServiceManager.Current.Invoke<WithdrawFromGoals>(goalsInput), false);
        }


        public virtual void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var challenge = output as ChallengePositionsData;

            // The retry method given to the challenge screen must match the request that raised
            // the challenge, so the same flag as in ConfirmAsync selects it.
            if (EvreTor.Instance.DeleteMyProject)
            {
                NavigationService.GoToMpChallenge(challenge, CallClosureWebservice, ChallengeBackAction, CallWebServiceSucceed);
            }
            else
            {
                NavigationService.GoToMpChallenge(challenge, CallTransactionWebService, ChallengeBackAction, CallWebServiceSucceed);
            }  
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Timeouts go to HandleTimeoutException; any other error goes to the base handler with
            // invalidateApplication false.
            switch (ex)
            {
                case meltania.Exceptions.AlriToTimeOutException _:
                    HandleTimeoutException();
                    break;
                default:
                    base.CallWebServiceFailed(ex, false);
                    break;
            }
        }

        /// <summary>
        /// Any reply type the switch does not expect is handled like a timeout; the output itself
        /// is not read.
        /// </summary>
        private void TransactionCompletedError(OutputData output)
        {
            HandleTimeoutException();
        }
    }
}
