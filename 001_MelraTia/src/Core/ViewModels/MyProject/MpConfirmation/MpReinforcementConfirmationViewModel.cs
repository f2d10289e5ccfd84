/*
 * Confirms a goal reinforcement as a chain of two calls. ConfirmAsync sends TransferenciaPP from
 * EvreTor.Instance.SavingsDOAccount to SavingsAccountId, and its success makes
 * CallWebServiceSucceed call ReinforceGoal, which sends ReinforceGoals for the cached goal. The
 * second success opens the reinforced screen and adds the amount to the cached goals vision so the
 * chart can refresh without a reload. ViewDidLoad builds the transfer input, so it must run before
 * ConfirmAsync.
 */
using System;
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
using System.Collections.Generic;
using MelraTia.Core.Language;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpReinforcementConfirmationViewModel : MpBaseConfirmationViewModel
    {

        /// <summary>
        /// Built in ViewDidLoad from the shared savings accounts and the cached reinforcement
        /// amount; ConfirmAsync sends it unchanged.
        /// </summary>
        public TransferenciaPpInputData transferenciaPpInputData;

        public override string AnalyticsScreenName => AnalyticsEvents.MpReinforceConfirmationNav;
        public override string ConstitutionAmountLabel => LanguageService["Message_Label_mp_reinforcement_amount_message", "!Montante de reforço!", TextResource.MESSAGE];
        public override string ButtonText => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", TextResource.CONTROLS].ToUpper();

        public override void ViewDidLoad()
        {
            ConstitutionAmount = DorroVan.VMFormatter.ToAmountFormat(EvreTor.Instance.GoalCache.ReinforcementAmount);

            transferenciaPpInputData = new TransferenciaPpInputData
            {
                IdCanal = "CA-Online",
                Montante = EvreTor.Instance.GoalCache.ReinforcementAmount,
                NrCtaContrapartida = EvreTor.Instance.SavingsDOAccount,
                NrCtaPp = EvreTor.Instance.SavingsAccountId
            };

            AssociatedAccount = EvreTor.Instance.SavingsAccountId;
            AssociatedDOAccount = EvreTor.Instance.SavingsDOAccount;

            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpreinforcementconfirmation");
            base.ViewWillAppear();
        }

        public override async Task ConfirmAsync()
        {
            // The overlay is shown before the call and hidden once the awaited call returns or
            // throws; the success path also hides it after its own delay.
            AlertsService.ShowServiceProcessing("");

            try
            {
                ServiceCalled = nameof(TransferenciaPP);
                await CallWebService(async () => await ServiceManager.Current.Invoke<TransferenciaPP>(transferenciaPpInputData),
                    false, "");
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            AlertsService.HideServiceProcessing();
        }

        public async Task ReinforceGoal()
        {
            var goal = EvreTor.Instance.GoalCache.Goal;
            // Uses GoalCache.ReinforcementAmount, the same source the transfer input was built
            // from, so both requests move the same amount.
            var initialAmmount = EvreTor.Instance.GoalCache.ReinforcementAmount;

            EvreTor.Instance.CurrentOperationDate = DateTime.UtcNow;
            ServiceCalled = nameof(ReinforceGoals);
            await CallWebService(async () =>
            {
                return await ServiceManager.Current.Invoke<ReinforceGoals>(new ReinforceGoalsInputData
                {
                    GoalReinforcementDto = new List<GoalReinforcementDto>
                    {
                        new GoalReinforcementDto
                        {
                            Amount = initialAmmount,
                            GoalId = goal.Id
                        }
                    }
                });
            }, false, "");
        }

        public override async void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            if (output is TransferenciaPpOutputData)
            {
                // The debit account's cached balance entry is dropped because the transfer changed
                // it, and only then is the goal reinforcement sent.
                BalanceManager.RemoveEntryForAccount(EvreTor.Instance.SavingsDOAccount);

                await ReinforceGoal();
            }
            else if (output is ReinforceGoalsOutputData goalsOutput)
            {
                NavigationService.GoToMpReinforced();
                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpReinforcement);
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpReinforcementConfirmationNav, AnalyticsEvents.MpReinforcedNav);

                // MyProjectGoalsVision must already be loaded; it is updated in place rather than
                // fetched again.
                var myProjectVision = EvreTor.Instance.MyProjectGoalsVision;

                // Category ids are compared as strings because the goal holds CategoryId as a
                // string; if no category matches, Find returns null and no category balance is bumped.
                var goalCategory = myProjectVision.Categories.Find(x => x.Id.ToString() == EvreTor.Instance.GoalCache.Goal.CategoryId);

                var goalCache = EvreTor.Instance.GoalCache;
                if (goalCategory != null)
                    goalCategory.Balance = goalCategory.Balance + goalCache.ReinforcementAmount;
                // Example: a TotalBalance of 1000 and a reinforcement of 250 give 1250, and a
                // matching category with Balance 300 becomes 550. The total grows even when no
                // category matches.
                myProjectVision.TotalBalance = myProjectVision.TotalBalance + goalCache.ReinforcementAmount;

                myProjectVision.ShouldRefreshChart = true;
                // Navigation has already started, so the overlay stays up for half a second over
                // the transition.
                await Task.Delay(500);
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        public override void CallWebServiceFailed(ErrorData error)
        {
            // The alert has a single neutral button whose action goes back, so the user leaves the
            // confirmation after any reported error.
            var okBtn = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];

            AlertsService.ShowAlert(string.Empty, error.ErrorMessage, okBtn, () => NavigationService.GoBack(), true);
        }
    }
}
