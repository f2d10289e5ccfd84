/*
 * Completion screen after a total liquidation, built on the value-complete base, which
 * MpObjectiveLiquidateTotalCompleteViewModel feeds with its data.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpComplete;
using MelraTia.Droid.Activities.MyProject.MpManagementComplete;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.TotalLiquidation
{
    [Activity(Label = "MpLiquidatedTotalCompleteActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpLiquidatedTotalCompleteActivity : MpBaseValueCompleteActivity<MpObjectiveLiquidateTotalCompleteViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
