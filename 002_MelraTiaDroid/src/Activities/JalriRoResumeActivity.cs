/*
 * Result screen shown after a PelneRexTransferResumeViewModel flow. It uses the fixed-button list
 * layout and binds the call-service button and two dashboard buttons to the view model.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.Utils;


namespace MelraTia.Droid.Activities
{
    [Activity(Label = "JalriRoResumeActivity")]
    public class JalriRoResumeActivity : BaseListActivity<PelneRexTransferResumeViewModel>
    {

        protected override void OnCreate(Bundle bundle)
        {
            // The content view is set before base.OnCreate, so the layout's views already exist
            // when the base setup runs.
            SetContentView(Droid.Resource.Layout.Fragment_Fixed_Button_List);
            base.OnCreate(bundle);

            // With AdjustResize the window shrinks when the soft keyboard opens, so the list and
            // buttons stay visible.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
        }
        public override void BindClicks()
        {
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Button>(Resource.Id.transaction_resume_button_call_service), ViewModel.CallServiceButton);

            Button buttonTransactionSuccessDashboard= FindViewById<Button>(Resource.Id.transaction_resume_button_go_to_dashboard);
            // This button sits in the layout's "fragment_full" variant. Each dashboard button is
            // bound to its own command, one for success and one for failure.
            Button buttonTransactionFailedDashboard = FindViewById<Button>(Resource.Id.transaction_resume_button_go_to_dashboard_fragment_full);
            
            ComponentBinder.Bind(buttonTransactionSuccessDashboard, ViewModel.GoToDashboardTransactionSuccessButton);
            ComponentBinder.Bind(buttonTransactionFailedDashboard, ViewModel.GoToDashboardTransferFailedButton);
        }
    }
}
