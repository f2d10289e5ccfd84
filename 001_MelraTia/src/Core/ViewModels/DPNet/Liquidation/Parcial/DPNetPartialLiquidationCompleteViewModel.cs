/*
 * Completion screen for a partial liquidation. TopInfo switches its message key on IsDPNet.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation.Parcial
{
    public class DPNetPartialLiquidationCompleteViewModel : DPNetBaseLiquidationCompleteViewModel
    {
        public override string TopInfo
        {
            get => EvreTor.Instance.DpNetCache.IsDPNet ? LanguageService[Language.MessageKeys.dp_net_partial_liquidation_complete_topinfo1] : LanguageService[Language.MessageKeys.dp_net_super_partial_liquidation_complete_topinfo1];
        }

        public override void NavigateNext()
        {
            // The liquidation cache is invalidated before logging and returning to the DP list, so
            // a later flow does not start from this one's cached state.
            EvreTor.Instance.InvalidateDPNetLiquidationCache();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetPartialLiquidationCompleteNav, Utils.AnalyticsEvents.DPNetDetailNav);
            NavigationService.GoBackToDpNetList();
        }
    }
}
