/*
 * Reuses the whole partial liquidation error screen unchanged, bound to
 * DPNetPartialLiquidationInvalidAmountErrorViewModel, which supplies all its texts and navigation.
 */
using Android.App;
using MelraTia.Core.ViewModels.DPNet.Error;

namespace MelraTia.Droid.Activities.DPNet.Error
{
    [Activity(Label = "DPNetPartialLiquidationInvalidAmountErrorActivity", Theme = "@style/DpNetThemeNoActionBar")]

    public class DPNetPartialLiquidationInvalidAmountErrorActivity : DPNetPartialLiquidationBaseErrorActivity<DPNetPartialLiquidationInvalidAmountErrorViewModel> { }
}
