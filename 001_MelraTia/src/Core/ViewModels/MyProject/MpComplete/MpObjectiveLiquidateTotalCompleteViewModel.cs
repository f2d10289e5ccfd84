/*
 * Completion screen for a total goal liquidation. It shows the liquidated amount taken from the
 * shared cache. NavigateNext waits three seconds, then takes one of two routes depending on the
 * DeleteMyProject flag: either it tears down MyProject and returns to the dashboard, or it clears
 * the MyProject cache and returns to the objectives list.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.Language;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpComplete
{
    /// <summary>
    /// My Project - Objective liquidate total ViewModel.
    /// </summary>
    public class MpObjectiveLiquidateTotalCompleteViewModel : MpBaseValueCompleteViewModel
    {
        #region Public Properties

        public override string AnalyticsScreenName => Utils.AnalyticsEvents.MpObjectiveLiquidateTotalCompleteNav;

        /// <summary>
        /// Gets the liquidate total title.
        /// </summary>
        public override string CompleteTitle => string.Format(LanguageService["Message_Label_mp_total_settlement_title1", "!Liquidação total concluída {0}!", TextResource.MESSAGE], "");

        #endregion Public Properties

        #region Overriden Methods

        public override void ViewWillAppear()
        {
            App.EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidatetotalcomplete");
            base.ViewWillAppear();
        }

        public override void ViewDidLoad()
        {
            // Set before base.ViewDidLoad so the formatted amount is already in place when the
            // base load runs. With no CurrentLiquidationValue it becomes null.
            ReinforcementAmountString = App.EvreTor.Instance.CurrentLiquidationValue?.ToAmountFormat();
            base.ViewDidLoad();
        }

        public override async void NavigateNext()
        {
            // Holds the completion screen for 3000 ms before leaving. Because the method is async
            // void, the caller gets control back at once.
            await Task.Delay(3000);

            // The flag is read only after the delay, so a change made during those three seconds
            // decides the route.
            if (App.EvreTor.Instance.DeleteMyProject)
            {
                App.EvreTor.Instance.InvalidateMyProject();
                NavigationService.GoToDashboard();
                App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpObjectiveLiquidateTotalCompleteNav, Utils.AnalyticsEvents.DashboardNav);
            }
            else
            {
                // Cleared before navigating, so the objectives list opens without the liquidated
                // goal or its liquidation values in the cache.
                InvalidateCache();
                NavigationService.GoToMpObjectivesList();
                App.EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.MpObjectiveLiquidateTotalCompleteNav, Utils.AnalyticsEvents.MpObjectivesListNav);
            }
        }

        #endregion Overriden Methods

    }
}
