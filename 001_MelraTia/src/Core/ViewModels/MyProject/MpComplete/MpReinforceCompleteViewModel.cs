/*
 * Completion screen for a goal reinforcement. It captures the reinforced amount from the cached
 * goal when constructed. NavigateNext waits three seconds, drops the cached goal and goals list,
 * then returns to the detailed objective screen.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.MyProject.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpComplete
{
    /// <summary>
    /// My Project - Reinforce Complete ViewModel.
    /// </summary>
    public class MpReinforceCompleteViewModel : MpBaseValueCompleteViewModel
    {
        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpReinforceCompleteNav;

        /// <summary>
        /// Gets the Complete title.
        /// </summary>
        public override string CompleteTitle => string.Format(LanguageService["Message_Label_mp_punctual_reinforcement_message3", "!Objectivo reforçado com {0}", TextResource.MESSAGE], "");

        public MpReinforceCompleteViewModel()
        {
            // Read once at construction, not on load. With no GoalCache the amount string is null.
            ReinforcementAmountString = App.EvreTor.Instance.GoalCache?.ReinforcementAmount.ToAmountFormat();
        }

        #region Overriden Methods

        public override void ViewWillAppear()
        {
            App.EvreTor.Instance.LocationID = GetLocationIDString("mpreinforcecomplete");
            base.ViewWillAppear();
        }

        #endregion Overriden Methods

        /// <summary>
        /// Clears only the goals list and the cached goal. Unlike InvalidateCache, it leaves the
        /// goals vision and the liquidation values in place.
        /// </summary>
        public void InvalidateGoal()
        {
            MelraTia.App.EvreTor.Instance.MyProjectGoals = null;
            MelraTia.App.EvreTor.Instance.GoalCache = null;
        }

        public override async void NavigateNext()
        {
            await Task.Delay(3000);

            // Done after the 3000 ms pause and before going back, so the detailed objective screen
            // does not find the pre-reinforcement goal still cached.
            InvalidateGoal();

            NavigationService.GoBackToMpObjectiveDetailed();
            App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpReinforceCompleteNav, Utils.AnalyticsEvents.MpObjectivesListNav);
        }
    }
}
