/*
 * Parameters screen whose layout and behavior come entirely from MpBaseParametersActivity with
 * MpSetParametersViewModel.
 */
using Android.App;
using Android.OS;

using MelraTia.Core.ViewModels.MyProject.MpCategory;

namespace MelraTia.Droid.Activities.MyProject.MpPhoto
{
    [Activity(Label = "MpSetPhotoActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpSetParametersActivity : MpBaseParametersActivity<MpSetParametersViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
