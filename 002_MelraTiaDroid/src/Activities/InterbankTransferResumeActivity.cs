/*
 * Shows the result of an interbank transfer on the shared transaction_resume_list layout and binds
 * the call button and both dashboard buttons to view-model components. When the daily transfer
 * limit has been reached, the call button is greyed out and disabled.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Activity = Android.App.Activity;
using MelraTia.Droid.Utils;
using MelraTia.App;

namespace MelraTia.Droid.Activities
{

	[Activity(Label = "InterbankTransferResumeActivity")]
	public class InterbankTransferResumeActivity
		: BaseListActivity<InterbankTransferResumeViewModel>
	{
		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			SetContentView(Resource.Layout.transaction_resume_list);
			base.OnCreate(bundle);
		}

		public override void BindClicks()
		{
			base.BindClicks();

			var callServiceButton = FindViewById<Button>(Resource.Id.call_button);
			ComponentBinder.Bind(callServiceButton, ViewModel.CallServiceButton);
			// With the limit flag set, the pressed colour marks the button as inactive and Enabled
			// is turned off below. Without it, the button keeps its normal background and stays
			// clickable.
			if (EvreTor.Instance.IsLimitTransferDay)
			{
				callServiceButton.SetBackgroundResource(Resource.Color.buttonPressed);
			}
			callServiceButton.Enabled = !EvreTor.Instance.IsLimitTransferDay;

			var topButton = FindViewById<Button>(Resource.Id.go_to_dashboard_transaction_success_button);
			var bottomButton = FindViewById<Button>(Resource.Id.go_to_dashboard_transfer_failed_button);

			ComponentBinder.Bind(topButton, ViewModel.GoToDashboardTransactionSuccessButton);
			ComponentBinder.Bind(bottomButton, ViewModel.GoToDashboardTransferFailedButton);
		}
	}
}
