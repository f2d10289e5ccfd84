/*
 * Screen for setting a project's category; it adds nothing to the category base and differs from
 * the change screen only in its view model.
 */
using Android.App;
using Android.OS;
using MelraTia.Droid.Activities.MyProject.Base;
using MelraTia.Core.ViewModels.MyProject.MpCategory;

namespace MelraTia.Droid.Activities.MyProject.MpCategory
{
    [Activity(Label = "MpSetCategoryActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpSetCategoryActivity : MpBaseCategoryActivity<MpSetCategoryViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
