/*
 * Reuses the shared liquidation completion screen unchanged, bound to
 * DPNetTotalLiquidationCompleteViewModel, which supplies the data and navigation for the total
 * case.
 */
using Android.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Total;
using MelraTia.Droid.Activities.DPNet.Liquidation.Base;

namespace MelraTia.Droid.Activities.DPNet.Liquidation.Total
{
    [Activity(Label = "DPNetTotalLiquidationCompleteActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetTotalLiquidationCompleteActivity : DPNetBaseLiquidationCompleteActivity<DPNetTotalLiquidationCompleteViewModel>
    {
    }
}
