/*
 * Completion screen after a partial liquidation, built on the value-complete base, which
 * MpObjectiveLiquidatedPartialCompleteViewModel feeds with its data.
 */
using Android.App;
using Android.OS;
using MelraTia.Droid.Activities.MyProject.MpManagementComplete;
using MelraTia.Core.ViewModels.MyProject.MpComplete;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.PartialLiquidation
{
    [Activity(Label = "MpLiquidatedPartialCompleteActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpLiquidatedPartialCompleteActivity : MpBaseValueCompleteActivity<MpObjectiveLiquidatedPartialCompleteViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
