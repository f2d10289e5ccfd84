/*
 * Goal-completion screen with nothing of its own. Its layout, views and behavior all come from
 * MpBaseCompleteActivity, bound to MpGoalCompleteViewModel.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpComplete;
using MelraTia.Droid.Activities.MyProject.Base;

namespace MelraTia.Droid.Activities.MyProject.MpManagementComplete
{
    [Activity(Label = "MpGoalCompleteActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpGoalCompleteActivity : MpBaseCompleteActivity<MpGoalCompleteViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
