/*
 * Binds the partial-liquidation confirmation view model to the shared liquidation confirmation
 * base activity; this class adds no members of its own.
 */
using Android.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Parcial;
using MelraTia.Droid.Activities.DPNet.Liquidation.Base;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetPartialLiquidationConfirmationActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetPartialLiquidationConfirmationActivity : DPNetBaseLiquidationConfirmationActivity<DPNetPartialLiquidationConfirmationViewModel>
    {
    }
}
