/*
 * Reinforcement-completion screen: all behavior comes from MpBaseValueCompleteActivity, bound to
 * MpReinforceCompleteViewModel.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpComplete;

namespace MelraTia.Droid.Activities.MyProject.MpManagementComplete
{
    [Activity(Label = "MpReinforceCompleteActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpReinforceCompleteActivity : MpBaseValueCompleteActivity<MpReinforceCompleteViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
