/*
 * Confirmation screen for a reinforcement, built on the shared confirmation base with
 * MpReinforcementConfirmationViewModel; unlike the two liquidation confirmations, it leaves the
 * authentication warning as the base sets it.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpConfirmation;
using MelraTia.Droid.Activities.Base;
using Android.Content;

namespace MelraTia.Droid.Activities.MyProject.MpConfirmation
{
    [Activity(Label = "MpReinforcementConfirmationActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpReinforcementConfirmationActivity : MpBaseConfirmationActivity<MpReinforcementConfirmationViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
