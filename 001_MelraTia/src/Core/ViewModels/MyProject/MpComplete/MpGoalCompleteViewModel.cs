/*
 * Shows the goal-created confirmation. NavigateNext waits three seconds, calls InvalidateCache and
 * opens the objectives list, then logs both the navigation and the goal-created operation.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpComplete
{
    public class MpGoalCompleteViewModel : MpBaseCompleteViewModel
    {
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpGoalCompleteNav;

        public override string CompleteTitle => LanguageService["Message_Label_mp_create_title5", "!Objectivo definido!", TextResource.MESSAGE];

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString(nameof(MpGoalCompleteViewModel).ToLower());
            base.ViewWillAppear();
        }

        public async override void NavigateNext()
        {
            // The 3000 ms delay keeps the confirmation on screen, and as async void the caller
            // returns immediately at this await.
            await Task.Delay(3000);
            InvalidateCache();
            NavigationService.GoToMpObjectivesList();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpGoalCompleteNav, Utils.AnalyticsEvents.MpObjectivesListNav);
			
			// Logged with null parameters, after navigation has started.
			EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpGoalCreated,null);
        }

    }
}
