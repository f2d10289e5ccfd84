/*
 * Result screen after a service payment. It uses the fixed-button list layout and binds the
 * call-service button, plus the success and failure dashboard buttons, to their view model
 * commands.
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
    [Activity(Label = "ServicesPaymentsResumeActivity")]
    public class ServicesPaymentsResumeActivity :
        BaseListActivity<ServicePaymentResumeViewModel>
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
            // Both dashboard buttons are looked up and bound, one to
            // GoToDashboardTransactionSuccessButton and the other to
            // GoToDashboardTransferFailedButton.
            Button buttonTransactionFailedDashboard = FindViewById<Button>(Resource.Id.transaction_resume_button_go_to_dashboard_fragment_full);

            ComponentBinder.Bind(buttonTransactionSuccessDashboard, ViewModel.GoToDashboardTransactionSuccessButton);
            ComponentBinder.Bind(buttonTransactionFailedDashboard, ViewModel.GoToDashboardTransferFailedButton);



        }
    }
}
