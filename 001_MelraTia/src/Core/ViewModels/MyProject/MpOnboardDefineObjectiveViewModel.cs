/*
 * Shows the prompt to define a first objective and moves on to naming the goal. The constructor
 * clears EvreTor.Instance.GoalCache, which drops any goal data left from earlier flows, and
 * GoToSetName does not create a new cache before navigating.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpOnboardDefineObjectiveViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName { get => AnalyticsEvents.MpOnboardingDefineObjectiveNav; }

        public string DefineObjectiveTitleText { get => LanguageService["Message_Label_mp_general_maintitle", "!Exemplo Poupança My Project!", TextResource.MESSAGE]; }

        public string DefineObjectiveSubtitleText { get => LanguageService["Message_Label_mp_onboard_message7", "!Defina o seu primeiro objectivo de poupança!", TextResource.MESSAGE]; }

        public string DefineObjectiveButtonText { get => LanguageService["Controls_Buton_mp_creategoal", "!DEFINIR OBJECTIVO!", TextResource.CONTROLS].ToUpper(); }

        public MpOnboardDefineObjectiveViewModel()
        {
            // Also discards any cache that MpOnBoardingViewModel's constructor created, if that
            // constructor ran earlier.
            EvreTor.Instance.GoalCache = null;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mponboarddefineobjective");
            base.ViewWillAppear();
        }

        public void GoToSetName()
        {
            NavigationService.GoToMpSetName();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpOnboardingDefineObjectiveNav, AnalyticsEvents.MpSetNameNav);
        }
    }
}
