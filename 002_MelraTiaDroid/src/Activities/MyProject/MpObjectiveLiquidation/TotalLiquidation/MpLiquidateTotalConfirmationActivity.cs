/*
 * Confirmation step of a total liquidation on the shared confirmation base; it differs only in
 * keeping the authentication warning hidden.
 */
using Android.App;
using MelraTia.Core.ViewModels.MyProject.MpConfirmation;
using Android.OS;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.TotalLiquidation
{
    [Activity(Label = "MpLiquidateTotalConfirmationActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpLiquidateTotalConfirmationActivity : MpBaseConfirmationActivity<MpObjectiveLiquidateTotalConfirmationViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void UpdateContent()
        {
            base.UpdateContent();
            // Set after base.UpdateContent, so on every refresh it overrides whatever visibility
            // the base has just given the warning.
            _authenticationWarning.Visibility = Android.Views.ViewStates.Gone;
        }
    }
}
