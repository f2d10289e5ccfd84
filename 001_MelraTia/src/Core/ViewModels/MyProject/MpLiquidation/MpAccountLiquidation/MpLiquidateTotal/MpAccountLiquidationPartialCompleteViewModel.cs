/*
 * Shows the completion message for a partial account liquidation and returns to the integrated
 * position after a short pause. The amount comes from the shared liquidation value. The shared
 * savings-goal data is cleared before leaving so that later screens load fresh values.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidateTotal
{
    public class MpAccountLiquidationPartialCompleteViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidatePartialCompleteNav;

        public string LiquidatedTitle
            => LanguageService["Message_Label_mp_settlement_message5", "!Liquidação da NB Poupança My Project concluída!", TextResource.MESSAGE];

        public string LiquidatedGreet
            => LanguageService["Message_Label_mp_settlement_message6", "!Até breve.!", TextResource.MESSAGE];

        public string LiquidatedAmountValue { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // A missing liquidation value is shown as a zero amount.
            LiquidatedAmountValue = VMFormatter.ToAmountFormat(EvreTor.Instance.CurrentLiquidationValue.GetValueOrDefault(0));

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidationpartialcomplete");
            base.ViewWillAppear();
        }

        public async void GoToIntegratedPosition()
        {
            // Waits three seconds so the completion message stays visible; clearing and navigation
            // happen only after the delay.
            await Task.Delay(3000);
            InvalidateCache();
            NavigationService.GoBackToMpIntegratedPosition();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialCompleteNav, AnalyticsEvents.MpIntegratedPositionNav);
        }

        /// <summary>
        /// Nulls the goal lists, the goal cache, the liquidation value and the operation date in
        /// shared state. The amount already formatted in ViewDidLoad is unaffected.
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
