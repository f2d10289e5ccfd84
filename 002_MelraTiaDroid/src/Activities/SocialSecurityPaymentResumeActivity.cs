/*
 * Result screen after a social security payment. It shows the fixed-button list layout and binds
 * the call-service button and both dashboard buttons, one for success and one for failure, to the
 * view model.
 */
using Android.App;

using Android.OS;
using Android.Widget;

using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "SocialSecurityPaymentResumeActivity")]
    public class SocialSecurityPaymentResumeActivity :
        BaseListActivity<SocialSecurityPaymentResumeViewModel>
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // Set before base.OnCreate so the layout's views exist during base setup.
            SetContentView(Resource.Layout.Fragment_Fixed_Button_List);
            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Button>(Resource.Id.transaction_resume_button_call_service), ViewModel.CallServiceButton);

            Button buttonTransactionSuccessDashboard = FindViewById<Button>(Resource.Id.transaction_resume_button_go_to_dashboard);
            // Both dashboard buttons are looked up by id and bound, one to the success command and
            // the other to the transfer-failed command.
            Button buttonTransactionFailedDashboard = FindViewById<Button>(Resource.Id.transaction_resume_button_go_to_dashboard_fragment_full);

            ComponentBinder.Bind(buttonTransactionSuccessDashboard, ViewModel.GoToDashboardTransactionSuccessButton);
            ComponentBinder.Bind(buttonTransactionFailedDashboard, ViewModel.GoToDashboardTransferFailedButton);
        }
    }
}
