/*
 * Confirmation screen for a partial liquidation. It reuses the base confirmation update, then
 * shows the view model's constitution amount and hides the authentication warning.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpConfirmation;

namespace MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.PartialLiquidation
{
    [Activity(Label = "MpAccountLiquidatePartialConfirmationActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpAccountLiquidatePartialConfirmationActivity : MpBaseConfirmationActivity<MpAccountLiquidatePartialConfirmationViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void UpdateContent()
        {
            base.UpdateContent();
            _constitutionAmount.Text = ViewModel.ConstitutionAmount;
            // Gone removes the warning from the layout, so it takes no space at all.
            _authenticationWarning.Visibility = Android.Views.ViewStates.Gone;
        }
    }
}
