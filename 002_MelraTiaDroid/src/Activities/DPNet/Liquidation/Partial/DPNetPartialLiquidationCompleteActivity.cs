/*
 * Reuses the shared liquidation completion screen unchanged, bound to
 * DPNetPartialLiquidationCompleteViewModel, which supplies its data and navigation for the partial
 * case.
 */
using Android.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Parcial;
using MelraTia.Droid.Activities.DPNet.Liquidation.Base;

namespace MelraTia.Droid.Activities.DPNet.Liquidation.Partial
{
    [Activity(Label = "DPNetPartialLiquidationCompleteActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetPartialLiquidationCompleteActivity : DPNetBaseLiquidationCompleteActivity<DPNetPartialLiquidationCompleteViewModel>
    {
    }
}
