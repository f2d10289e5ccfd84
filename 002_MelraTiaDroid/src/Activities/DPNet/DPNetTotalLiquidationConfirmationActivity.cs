/*
 * Binds the total-liquidation confirmation view model to the shared liquidation confirmation base
 * activity; this class adds no members of its own.
 */
using Android.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Total;
using MelraTia.Droid.Activities.DPNet.Liquidation.Base;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetTotalLiquidationConfirmationActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetTotalLiquidationConfirmationActivity : DPNetBaseLiquidationConfirmationActivity<DPNetTotalLiquidationConfirmationViewModel>
    {
    }
}
