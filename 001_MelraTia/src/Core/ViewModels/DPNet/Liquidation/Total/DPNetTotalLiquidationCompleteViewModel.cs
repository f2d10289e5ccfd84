/*
 * Closing screen of a total liquidation. TopInfo picks DP Net or DP Net Super wording from the
 * cache's IsDPNet flag. NavigateNext calls InvalidateDPNetLiquidationCache, logs the analytics
 * transition and returns to the DP list.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Base;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation.Total
{
    public class DPNetTotalLiquidationCompleteViewModel : DPNetBaseLiquidationCompleteViewModel
    {
        public override string TopInfo => EvreTor.Instance.DpNetCache.IsDPNet
                                    ? LanguageService["Message_dp_net_total_liquidation_complete_topinfo1", "!A liquidação total do seu DP Net!", TextResource.MESSAGE]
                                    : LanguageService["Message_dp_net_super_total_liquidation_complete_topinfo1", "!A liquidação total do seu DP Net Super!", TextResource.MESSAGE];

        public override void NavigateNext()
        {
            // Calls the same invalidation the selection screen makes before starting a liquidation
            // flow.
            EvreTor.Instance.InvalidateDPNetLiquidationCache();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetTotalLiquidationCompleteNav, AnalyticsEvents.DPNetListNav);
            NavigationService.GoBackToDpNetList();
        }
    }
}
