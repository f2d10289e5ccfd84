/*
 * Liquidation choice for a goal: the selection base supplies the layout and handlers, and
 * MpObjectiveLiquidationSelectionViewModel supplies the texts and navigation.
 */
using Android.App;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpObjectiveLiquidation;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.TotalLiquidation
{
    [Activity(Label = "MpObjectiveLiquidationSelectionActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpObjectiveLiquidationSelectionActivity : MpBaseLiquidationSelectionActivity<MpObjectiveLiquidationSelectionViewModel>
    {
    }
}
