/*
 * Liquidation choice for an account: the selection base supplies the layout and handlers, and
 * MpAccountLiquidationSelectionViewModel supplies the texts and navigation.
 */
using Android.App;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.TotalLiquidation
{
    [Activity(Label = "MpAccountLiquidationSelectionActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpAccountLiquidationSelectionActivity : MpBaseLiquidationSelectionActivity<MpAccountLiquidationSelectionViewModel>
    {
    }
}
