/*
 * Confirmation screen for a total liquidation that reuses the base confirmation screen, shows the
 * constitution amount and hides the authentication warning.
 */
using Android.App;
using Android.OS;
using MelraTia.Core.ViewModels.MyProject.MpConfirmation;
using MelraTia.Core.ViewModels.MyProject.Base;
using Android.Widget;
using Android.Views;

namespace MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.PartialLiquidation
{
    [Activity(Label = "MpAccountLiquidateTotalConfirmationActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpAccountLiquidateTotalConfirmationActivity : MpBaseConfirmationActivity<MpAccountLiquidateTotalConfirmationViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void UpdateContent()
        {
            // The base content is filled first and the inherited fields are set afterwards, so the
            // warning stays hidden even if the base shows it.
            base.UpdateContent();

            _constitutionAmount.Text = ViewModel.ConstitutionAmount;

            _authenticationWarning.Visibility = ViewStates.Gone;
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
    }
}
