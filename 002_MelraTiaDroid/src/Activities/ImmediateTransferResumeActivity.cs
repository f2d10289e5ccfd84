/*
 * Shows the result of an immediate transfer on the shared transaction_resume_list layout and binds
 * the call button and both dashboard buttons to view-model components. On a day whose transfer
 * limit has been reached, the call button is disabled.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{

	[Activity(Label = "ImmediateTransferResumeActivity")]
	public class ImmediateTransferResumeActivity
		: BaseListActivity<ImmediateTransferResumeViewModel>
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
			// When the daily limit flag is set, the button gets the pressed colour and is
			// disabled, so it both looks and acts inactive. Otherwise it keeps its normal look and
			// stays enabled.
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
