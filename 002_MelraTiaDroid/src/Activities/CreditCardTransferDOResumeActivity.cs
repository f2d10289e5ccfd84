/*
 * Summary screen for a credit card transfer, over CreditCardTransferDOResumeViewModel and the
 * shared TransferResume layout.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.OtherComponents;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label= "JalriRoResumeActivity")]
    public class CreditCardTransferDOResumeActivity : BaseListActivity<CreditCardTransferDOResumeViewModel>
    {

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.TransferResume);

            base.OnCreate(bundle);
        }


        public override void BindClicks()
        {
            // Binds confirm to the service call and the two finish buttons to the view model's
            // success and failed dashboard buttons, all after the base bindings.
            base.BindClicks();
            ComponentBinder.Bind(FindViewById<Button>(Resource.Id.btn_confirm), ViewModel.CallServiceButton, null);

            var failedButton = FindViewById<Button>(Resource.Id.btn_finishFailed);
            var successButton = FindViewById<Button>(Resource.Id.btn_finishSuccess);
            ComponentBinder.Bind(successButton, ViewModel.GoToDashboardTransactionSuccessButton, null);
            ComponentBinder.Bind(failedButton, ViewModel.GoToDashboardTransferFailedButton, null);
        }
    }
}
