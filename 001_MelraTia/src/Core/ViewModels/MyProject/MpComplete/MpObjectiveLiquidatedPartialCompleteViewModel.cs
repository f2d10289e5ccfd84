/*
 * Completion screen for a partial goal liquidation. It shows the liquidated amount taken from the
 * shared cache. NavigateNext pauses three seconds, clears the shared MyProject cache and opens the
 * objectives list.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.Language;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpComplete
{
    /// <summary>
    /// My Project - Objective liquidate partial ViewModel.
    /// </summary>
    public class MpObjectiveLiquidatedPartialCompleteViewModel : MpBaseValueCompleteViewModel
    {
        #region Public Properties

        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpObjectiveLiquidatePartialCompleteNav;

        /// <summary>
        /// Gets the liquidate partial title.
        /// </summary>
        public override string CompleteTitle => string.Format(LanguageService["Message_Label_mp_partial_settlement_title", "!Liquidação parcial concluída!", TextResource.MESSAGE]);

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewWillAppear()
        {
            App.EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidatedpartialcomplete");
            base.ViewWillAppear();
        }

        public override void ViewDidLoad()
        {
            // Assigned before base.ViewDidLoad runs. A null CurrentLiquidationValue leaves the
            // amount string null.
            ReinforcementAmountString = App.EvreTor.Instance.CurrentLiquidationValue?.ToAmountFormat();
            base.ViewDidLoad();
        }

        public override async void NavigateNext()
        {
            await Task.Delay(3000);

            // Runs after the 3000 ms pause, so the objectives list opens without the liquidated
            // goal, goals vision or liquidation values cached.
            InvalidateCache();
            NavigationService.GoToMpObjectivesList();
            App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpObjectiveLiquidatePartialCompleteNav, Utils.AnalyticsEvents.MpObjectivesListNav);
        }

        #endregion Overriden Methods
    }
}
