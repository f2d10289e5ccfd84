/*
 * Screen that asks the user to accept or reject a pending strong-authentication operation. It
 * gives the view model a BelraTorService and reads the operation from a JSON Intent extra. It
 * shows placeholders until data arrives and refreshes every field on each view-model property
 * change. Accept and reject taps go to ValmeLixAuthAction.
 */
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.Models;
using MelraTia.Core.ViewModels.ValmeLix;
using Newtonsoft.Json;

namespace MelraTia.Droid.Activities.ValmeLix
{
	/// <summary>
	/// NoHistory drops the activity from the back stack once the user leaves it, so the user cannot
	/// return to it later.
	/// </summary>
	[Android.App.ActivityAttribute(Label = "ValmeLixConfirmationActivity", NoHistory = true)]
	public class ValmeLixConfirmationActivity : BaseViewModelActivity<ValmeLixConfirmationViewModel>
	{
		public static readonly string PendingObjectKey = "PendingObject";

		private TextView _title;
		private TextView _detail;
		private TextView _amountLabel;
		private TextView _amount;
		private AppCompatTextView _reject;
		private Button _acceptButton;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			SetContentView(Resource.Layout.mbw_confirmation_view);
			base.OnCreate(savedInstanceState);
			
			OverridePendingTransition(Resource.Animation.fade_in_profile, Resource.Animation.fade_out_profile);
			Window.SetSoftInputMode(SoftInput.AdjustResize);

			// Each activity gets its own service instance, built on the application context.
			ViewModel.I3DSecure = new BelraTorService(Application);
			// The handler is subscribed before OperationData is assigned, so a change notification
			// for that assignment refreshes the fields.
			ViewModel.PropertyChanged += OnViewModelPropertyChanged;

			// here we read and parse the ValmeLixPendingOperationData
			if(Intent.HasExtra(PendingObjectKey))
			{
				var serializedObj = Intent.GetStringExtra(PendingObjectKey);
				// The extra holds a JSON serialization of ValmeLixPendingOperationData; without
				// the extra, OperationData keeps whatever value the view model already has.
				ViewModel.OperationData = JsonConvert.DeserializeObject<ValmeLixPendingOperationData>(serializedObj);
			}
		}

		protected virtual void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateContent();
		}

		public override void BindClicks()
		{
			_acceptButton.Click += (object sender, System.EventArgs e) => {
				ViewModel.ValmeLixAuthAction(ValmeLixAction.Accept);
			};

			_reject.Click += (object sender, System.EventArgs e) => {
				ViewModel.ValmeLixAuthAction(ValmeLixAction.Reject);
			};
		}

		public override void DefineViewComponents()
		{
			// Every data field starts with the awaiting label until UpdateContent fills it.
			var defaultValue = ViewModel.AwaitingDataLabel;

			_title = FindViewById<TextView>(Resource.Id.mbw_confirm_title);
			_title.Text = defaultValue;

			_detail = FindViewById<TextView>(Resource.Id.mbw_confirm_detail);
			_detail.Text = defaultValue;

			_amountLabel = FindViewById<TextView>(Resource.Id.mbw_confirm_amount_label);
			_amountLabel.Text = ViewModel.AmountLabel;

			_amount = FindViewById<TextView>(Resource.Id.mbw_confirm_amount);
			_amount.Text = defaultValue;

			_acceptButton = FindViewById<Button>(Resource.Id.mbw_confirm_accept);
			_acceptButton.Text = ViewModel.AcceptButton;

			_reject = FindViewById<AppCompatTextView>(Resource.Id.mbw_confirm_cancel);
			_reject.Text = ViewModel.RejectButton;
		}

		public override void UpdateContent()
		{
			_title.Text = ViewModel.OperationData?.MerchantName  ?? ViewModel.AwaitingDataLabel;

			var description = ViewModel.OperationData?.Description ?? string.Empty;
			// A missing or empty description hides the detail line instead of showing a blank one.
			_detail.Visibility = string.IsNullOrEmpty(description) ? ViewStates.Gone : ViewStates.Visible;
			_detail.Text = description;

			_amount.Text = ViewModel.OperationData != null ? ViewModel.OperationData.GetAmountWithCurrency() : ViewModel.AwaitingDataLabel;
		}

		public override void OnBackPressed()
		{
			// The base back handling is not called; going back is left to the view model.
			ViewModel.NavigateBack();
		}
	}
}
