/*
 * Completion screen for a partial liquidation in the sync flow. It shows the liquidated amount
 * taken from the shared cache. NavigateNext waits three seconds, clears the shared MyProject cache
 * and opens the objectives list.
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
    public class MpSyncObjectiveLiquidatedPartialCompleteViewModel : MpBaseValueCompleteViewModel
    {
        #region Public Properties

        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpSyncObjectiveLiquidatePartialCompleteNav;

        /// <summary>
        /// Gets the liquidate partial title.
        /// </summary>
        public override string CompleteTitle => string.Format(LanguageService["Message_Label_mp_partial_settlement_title", "!Liquidação parcial concluída!", TextResource.MESSAGE]);

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewDidLoad()
        {
            // Set before base.ViewDidLoad. It becomes null when no liquidation value is cached.
            ReinforcementAmountString = App.EvreTor.Instance.CurrentLiquidationValue?.ToAmountFormat();
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            App.EvreTor.Instance.LocationID = GetLocationIDString("mpsyncobjectiveliquidatedpartialcomplete");
            base.ViewWillAppear();
        }

        public override async void NavigateNext()
        {
            await Task.Delay(3000);

            // Clearing after the 3000 ms pause removes the goal, goals vision and liquidation
            // values before the objectives list appears.
            InvalidateCache();
            NavigationService.GoToMpObjectivesList();
            // AnalyticsScreenName is passed as the source, and it resolves to this screen's own
            // sync partial-liquidation event.
            App.EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, Utils.AnalyticsEvents.MpObjectivesListNav);
        }

        #endregion Overriden Methods
    }
}
