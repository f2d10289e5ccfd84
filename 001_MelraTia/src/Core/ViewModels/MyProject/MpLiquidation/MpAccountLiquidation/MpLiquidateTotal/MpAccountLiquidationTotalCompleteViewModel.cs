/*
 * Shows the completion message after a total account liquidation, then after a pause clears the
 * shared savings-goal data and returns to the dashboard. The displayed amount is read once on
 * load, so clearing the shared value later does not change what the screen shows.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidateTotal
{
    public class MpAccountLiquidationTotalCompleteViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidateTotalCompleteNav;

        public string LiquidatedTitle
            => LanguageService["Message_Label_mp_settlement_message5", "!Liquidação da NB Poupança My Project concluída!", TextResource.MESSAGE];

        public string LiquidatedGreet
            => LanguageService["Message_Label_mp_settlement_message6", "!Até breve.!", TextResource.MESSAGE];

        public string LiquidatedAmountValue { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // A null liquidation value is formatted as zero.
            LiquidatedAmountValue = VMFormatter.ToAmountFormat(EvreTor.Instance.CurrentLiquidationValue.GetValueOrDefault(0));

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidatetotalcomplete");
            base.ViewWillAppear();
        }

        public async void GoToBackToDashboard()
        {
            // The three-second delay keeps the message on screen before the cache is cleared and
            // the dashboard opens.
            await Task.Delay(3000);
            InvalidateCache();
            NavigationService.GoBackToDashboard();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidateTotalCompleteNav, AnalyticsEvents.DashboardNav);
        }

        /// <summary>
        /// Resets the goal lists, the goal cache, the liquidation value and the operation date, so
        /// the savings screens opened next start without the data of this liquidation.
        /// </summary>
        protected static void InvalidateCache()
        {
            EvreTor.Instance.MyProjectGoalsVision = null;
            EvreTor.Instance.GoalCache = null;
            EvreTor.Instance.MyProjectGoals = null;
            EvreTor.Instance.CurrentLiquidationValue = null;
            EvreTor.Instance.CurrentOperationDate = null;
        }
    }
}
