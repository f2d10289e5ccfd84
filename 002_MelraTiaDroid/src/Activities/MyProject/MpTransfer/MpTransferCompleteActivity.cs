/*
 * A transfer completion screen that ties MpBaseValueCompleteActivity to
 * MpTransferCompleteViewModel. Its OnCreate only calls the base, so all behaviour comes from the
 * base activity.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpManagementComplete;
using MelraTia.Droid.Activities.MyProject.MpManagementComplete;

namespace MelraTia.Droid.Activities.MyProject.MpTransfer
{
     [Activity(Label = "MpTransferCompleteActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
     public class MpTransferCompleteActivity : MpBaseValueCompleteActivity<MpTransferCompleteViewModel>
     {
          protected override void OnCreate(Bundle savedInstanceState)
          {
               base.OnCreate(savedInstanceState);
          }
     }
}
