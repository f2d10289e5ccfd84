/*
 * Success screen bound to CmdPCRAskPinSuccessViewModel. All layout and behaviour come from
 * CmdPCRBaseSuccessActivity, which reads this view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Success;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest.Base;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest.Success
{
    [Activity(Label = "CmdPCRAskPinSuccessActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRAskPinSuccessActivity : CmdPCRBaseSuccessActivity<CmdPCRAskPinSuccessViewModel>
    {
    }
}
