/*
 * Screen for changing a project's category; its layout and behaviour come from the category base,
 * and MpChangeCategoryViewModel supplies the data and actions.
 */
using Android.App;
using Android.OS;
using MelraTia.Droid.Activities.MyProject.Base;
using MelraTia.Core.ViewModels.MyProject.MpCategory;

namespace MelraTia.Droid.Activities.MyProject.MpCategory
{
    [Activity(Label = "MpChangeCategoryActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpChangeCategoryActivity : MpBaseCategoryActivity<MpChangeCategoryViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
