/*
 * Drives the parameter step of goal creation. NavigateNext writes the screen values into the
 * cached goal's settings. Without a savings account id it only moves to the management-complete
 * screen; otherwise it runs CreateGoal on the thread pool. CreateGoal sends the cached goal, the
 * amount stored in the goal cache by the amount step and any goal image. A CreateGoalOutputData
 * result opens the goal-complete screen.
 */
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpCategory
{
    public class MpSetParametersViewModel : MpBaseParametersViewModel
    {
        /// <summary>
        /// Set while a creation request is in flight so a repeated call returns at once. It is
        /// cleared on load, on the zero-target exit and after the request returns.
        /// </summary>
        private bool _creatingGoal;
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpSetParametersNav;

        public MpSetParametersViewModel()
        {

        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString(nameof(MpSetParametersViewModel).ToLower());
            base.ViewWillAppear();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            _creatingGoal = false;
        }

        public async override void NavigateNext()
        {
            // update goal cache
            EvreTor.Instance.GoalCache.Goal.GoalSettings.IncrementAmount = IncrementAmount;
            EvreTor.Instance.GoalCache.Goal.GoalSettings.IncrementDay = IncrementDay;
            EvreTor.Instance.GoalCache.Goal.GoalSettings.TargetAmount = TargetAmount;
            EvreTor.Instance.GoalCache.Goal.GoalSettings.TargetMonthSpan = (int)TargetMonthSpan;
            EvreTor.Instance.GoalCache.Goal.GoalSettings.IncrementPeriod = IncrementPeriod;

            // if user doesnt have a savings account, goto management complete
            if (string.IsNullOrEmpty(EvreTor.Instance.SavingsAccountId))
            {
                NavigationService.GoToMpManagementComplete();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpSetParametersNav, AnalyticsEvents.MpManagementCompleteNav);
            }
            else
                await Task.Run(async () => { await CreateGoal(EvreTor.Instance.SavingsAccountId); });
        }

        private async Task CreateGoal(string savingsAccountNumber)
        {
            if (_creatingGoal == true) return;
            _creatingGoal = true;

            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            var goal = EvreTor.Instance.GoalCache.Goal;
            // A target of zero or less aborts without a request or message; it only clears the
            // flag and hides the processing indicator.
            if (goal.GoalSettings.TargetAmount <= 0)
            {
                _creatingGoal = false;
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                return;
            }

            decimal initialAmmount = EvreTor.Instance.GoalCache.ReinforcementAmount;

            byte[] goalImage = EvreTor.Instance.GoalCache.GoalImage;
            string b64Photo = null;
            // Base64Photo stays null when the cache holds no image; otherwise the raw bytes are
            // Base64-encoded.
            if (goalImage != null)
            {
                b64Photo = System.Convert.ToBase64String(goalImage);
            }

            // GoalSettings is the cached settings object filled in by NavigateNext, and the
            // processing indicator is hidden only after this await completes.
            await CallWebServiceWithoutUi(async () =>
                  await ServiceManager.Current.Invoke<CreateGoal>(
                      new CreateGoalInputData
                      {
                          CategoryId = goal.CategoryId,
                          GoalSettings = goal.GoalSettings,
                          InitialAmount = initialAmmount,
                          Name = goal.Name,
                          Base64Photo = b64Photo
                      }));

            _creatingGoal = false;
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // Only a create result navigates; other output types are ignored.
            if (output is CreateGoalOutputData)
            {
                NavigationService.GoToMpGoalComplete();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpSetParametersNav, Utils.AnalyticsEvents.MpGoalCompleteNav);
            }
        }
    }
}
