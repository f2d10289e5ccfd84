/*
 * Lists the goals that the selected goal's balance can be moved to and records the user's choice.
 * ViewDidLoad needs both the cached goals and the selected goal in GoalCache; if either is
 * missing, it sends the user back to the objectives list. It then asks GetTransferGoalTargets for
 * the allowed target ids and keeps the cached goals whose ids match. SelectTarget stores the
 * chosen goal in GoalCache.TransferTargetGoal and opens the transfer confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpTransfer
{
    public class MpTransferObjectiveSelectionViewModel: MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpTransferObjectiveSelectionNav;
        public string GoalName { get; set; }

        /// <summary>
        /// Ids of allowed target goals from the last GetTransferGoalTargets reply; TargetGoals is
        /// derived from them.
        /// </summary>
        private List<string> _targetGoalIds;

        public string SubtitleText => LanguageService["Message_Label_mp_balance_transfer_title", "!TRANSFERIR SALDO ENTRE OBJECTIVOS!", Language.TextResource.MESSAGE].ToUpper();

        public string DescriptionText => LanguageService["Message_Label_mp_balance_transfer_message2", "!Escolha um dos objectivos!", Language.TextResource.MESSAGE];

        /// <summary>
        /// Stays null until the targets reply arrives, so SelectTarget can only be used after that.
        /// </summary>
        public List<GoalDto> TargetGoals { get; private set; }

        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();
            
            // Both caches are needed: the goal list to build TargetGoals and the selected goal for
            // its id and name.
            if (EvreTor.Instance.MyProjectGoals?.Goals == null || EvreTor.Instance.GoalCache?.Goal == null)
            {
                HandleTimeoutException();
                NavigationService.GoToMpObjectivesList();
                return;
            }

            GoalName = EvreTor.Instance.GoalCache?.Goal.Name ?? "";

            await GetGoalTargets();
            // Raised after the awaited request, so the view picks up GoalName and TargetGoals
            // together.
            RaiseAllPropertiesChanged();
        }

        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mptransferobjectiveselection");
            
            base.ViewWillAppear();
        }

        private async Task GetGoalTargets()
        {
            // The alert is hidden after the awaited call whether or not a request was sent.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            var selectedGoalId = EvreTor.Instance.GoalCache?.Goal.Id;
            if (selectedGoalId != null)
            {
                ServiceCalled = "GetTransferGoalTargets";
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetTransferGoalTargets>(new GetTransferGoalTargetsInputData { GoalId = selectedGoalId }));
            }
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is GetTransferGoalTargetsOutputData targetsOutput)
            {
                _targetGoalIds = targetsOutput.GoalIds;
                // Keeps the order of the cached goal list, not the order of the reply. Example:
                // goals [g1, g2, g3] with ids [g3, g1] give [g1, g3].
                TargetGoals = EvreTor.Instance.MyProjectGoals?.Goals.Where(g => _targetGoalIds.Contains(g.Id)).ToList();
            }
        }

        public void SelectTarget(int index)
        {
            // The index is a position in TargetGoals, so the view's list must show the goals in
            // this order.
            var target = TargetGoals[index];
            // The target is stored only when GoalCache exists, yet the confirmation screen is
            // opened either way.
            if (EvreTor.Instance.GoalCache != null)
                EvreTor.Instance.GoalCache.TransferTargetGoal = target;
            NavigationService.GoToMpTransferConfirmation();
        }
    }
}
