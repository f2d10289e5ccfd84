/*
 * Screen for naming a project, using the name base with MpSetNameViewModel; unlike the change
 * screen, it prefills nothing.
 */
using Android.App;
using Android.OS;
using MelraTia.Droid.Activities.MyProject.Base;
using MelraTia.Core.ViewModels.MyProject.MpName;

namespace MelraTia.Droid.Activities.MyProject.MpName
{
    [Activity(Label = "MpSetNameActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpSetNameActivity : MpBaseNameActivity<MpSetNameViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
