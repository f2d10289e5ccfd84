/*
 * Photo-change screen with no code of its own: everything comes from MpBasePhotoActivity, bound to
 * MpChangePhotoViewModel.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpPhoto;
using MelraTia.Droid.Activities.MyProject.Base;

namespace MelraTia.Droid.Activities.MyProject.MpPhoto
{
    [Activity(Label = "MpChangePhotoActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpChangePhotoActivity : MpBasePhotoActivity<MpChangePhotoViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
