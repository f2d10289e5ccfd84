/*
 * Photo-setting screen with no code of its own: everything comes from MpBasePhotoActivity, bound
 * to MpSetPhotoViewModel.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpPhoto;
using MelraTia.Droid.Activities.MyProject.Base;

namespace MelraTia.Droid.Activities.MyProject.MpPhoto
{
    [Activity(Label = "MpSetPhotoActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpSetPhotoActivity : MpBasePhotoActivity<MpSetPhotoViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
