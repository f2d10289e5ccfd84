/*
 * Shows one virtual card's details and operations. Labels and handlers are bound once, and values
 * are refreshed from the ViewModel on each resume. DefineViewComponents finds the views and calls
 * SetupView, which sets the static texts and wires navigation, the eye icon and the two switches.
 * UpdateContent copies the card number, expiry, security code and switch states from the
 * ViewModel. The shown subclasses only choose the ViewModel type, so all behaviour for those
 * screens lives here. The local _cardNumberVisible flag and ViewModel.ToggleVisibility are kept in
 * step because CardNumberIconClick passes the flag on every toggle.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.Cards.VirtualCards.VCOperations
{
    [Activity(Label = "BaseVCOperationsActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class BaseVCOperationsActivity<T> : CmdBaseActivity<T>
		where T : BaseVCOperationsViewModel, new()
	{
		private TextView _titleTv;
		private TextView _cardNameTV;

        private TextView _cardNumberLabelTv;
        private TextView _cardNumberValueTv;
        private TextView _cardExpiryDateLabelTv;
        private TextView _cardExpiryDateValueTv;
        private TextView _cardCVCLabelTv;
        private TextView _cardCVCValueTv;
        private TextView _opsMovementsTv;
        private TextView _opsChangePinTv;
        private TextView _opsBlockTv;
        private TextView _opsOnlinePaymentsTv;

        private LinearLayout _opsMovementsContainer;
        private LinearLayout _opsChangePinContainer;

        private Switch _opsBlockSwitch;
        private Switch _opsOnlinePaymentsSwitch;

		private ImageView _cardNumberIcon;

		private Button _backBtn;

        private bool _cardNumberVisible = true;

		protected override void OnCreate(Bundle savedInstanceState)
		{
            // The layout is set before base.OnCreate, so every FindViewById issued afterwards
            // resolves against activity_vc_operations.
            SetContentView(Resource.Layout.activity_vc_operations);
            base.OnCreate(savedInstanceState);
		}

		public override void DefineViewComponents()
		{
            _backBtn = FindViewById<Button>(Resource.Id.VCOperationsBackButton);
            _titleTv = FindViewById<TextView>(Resource.Id.VCOperationsTitle);
            _cardNameTV = FindViewById<TextView>(Resource.Id.VCOperationsCardNameTextView);

            _cardNumberLabelTv = FindViewById<TextView>(Resource.Id.VCOperationsCardNumberTitleTextView);
            _cardNumberValueTv = FindViewById<TextView>(Resource.Id.VCOperationsCardNumberTextView);
            _cardNumberIcon = FindViewById<ImageView>(Resource.Id.VCOperationsCardNumberImageView);
            _cardExpiryDateLabelTv = FindViewById<TextView>(Resource.Id.VCOperationsExpirationDateTitleTextView);
            _cardExpiryDateValueTv = FindViewById<TextView>(Resource.Id.VCOperationsExpirationDateTextView);
            _cardCVCLabelTv = FindViewById<TextView>(Resource.Id.VCOperationsCVCTitleTextView);
            _cardCVCValueTv = FindViewById<TextView>(Resource.Id.VCOperationsCVCTextView);

            _opsMovementsContainer = FindViewById<LinearLayout>(Resource.Id.VCOperationsMovementsContainer);
            _opsMovementsTv = FindViewById<TextView>(Resource.Id.VCOperationsMovementsTextView);
            _opsChangePinContainer = FindViewById<LinearLayout>(Resource.Id.VCOperationsPinChangeContainer);
            _opsChangePinTv = FindViewById<TextView>(Resource.Id.VCOperationsPinChangeTextView);
            _opsBlockTv = FindViewById<TextView>(Resource.Id.VCOperationsBlockTextView);
            _opsBlockSwitch = FindViewById<Switch>(Resource.Id.VCOperationBlockSwitch);
            _opsOnlinePaymentsTv = FindViewById<TextView>(Resource.Id.VCOperationsOnlinePaymentsTextView);
            _opsOnlinePaymentsSwitch = FindViewById<Switch>(Resource.Id.VCOperationOnlinePaymentsSwitch);

            // SetupView comes after all lookups because it dereferences the found views and
            // attaches their handlers.
            SetupView();
		}

		public override void UpdateContent()
		{
			// Values that can change are written here rather than in SetupView, since this runs on
			// every OnResume and after every eye-icon toggle.
			_cardNameTV.Text = ViewModel.SubtitleText;
            _cardNumberValueTv.Text = ViewModel.CardNumber;
            _cardExpiryDateValueTv.Text = ViewModel.ExpirationDate;
            _cardCVCValueTv.Text = ViewModel.Security;

            // Setting Checked in code raises CheckedChange when the value differs; the guards in
            // SetupView compare against these same ViewModel flags, so this sync does not start a
            // state change.
            _opsBlockSwitch.Checked = ViewModel.IsActive;
            _opsOnlinePaymentsSwitch.Checked = ViewModel.IsEcommerceEnabled;
            _opsBlockTv.Text = ViewModel.StatusText;
            // Only the change-PIN text is dimmed, to 30% opacity, while the card is not active.
            _opsChangePinTv.Alpha = ViewModel.IsActive ? 1 : 0.3f
            ;
		}

		protected override void OnResume()
		{
			// Refreshing here picks up ViewModel changes made while another screen was in front,
			// such as on coming back from movements or change PIN.
			base.OnResume();
			UpdateContent();
		}

		private void SetupView()
		{
			_titleTv.Text = ViewModel.Title;
			_backBtn.Click += (sender, args) => { ViewModel.NavigateBack(); };

            _cardNumberLabelTv.Text = ViewModel.CardNumberText;
            _cardExpiryDateLabelTv.Text = ViewModel.ExpirationDateText;
            _cardCVCLabelTv.Text = ViewModel.SecurityText;
            // The icon follows _cardNumberVisible, which starts true, so the first icon drawn is
            // iconHideCard.
            SetImageEyeIcon();
			_cardNumberIcon.Click += CardNumberIconClick;

			_opsMovementsTv.Text = ViewModel.MovementsText;
			_opsChangePinTv.Text = ViewModel.ChangePinText;
            _opsBlockTv.Text = ViewModel.StatusText;
			_opsOnlinePaymentsTv.Text = ViewModel.OnlinePaymentsText;

			_opsMovementsContainer.Click += (sender, args) => { ViewModel.NavigateToMovements(); };
			_opsChangePinContainer.Click += (sender, args) => { ViewModel.NavigateToChangePin(); };
			_opsBlockSwitch.CheckedChange += async (sender, args) => 
			{
				// Example: IsActive is true and the user turns the switch off, so IsChecked false
				// differs and ChangeActivationStateAsync(false) runs; a programmatic set to the
				// current value is skipped.
				if (args.IsChecked != ViewModel.IsActive)
				{
					await ViewModel.ChangeActivationStateAsync(args.IsChecked);
				}
			};
			_opsOnlinePaymentsSwitch.CheckedChange += async (sender, args) => 
            {
                // Same guard as the block switch, checked against IsEcommerceEnabled.
                if (args.IsChecked != ViewModel.IsEcommerceEnabled)
                {
                    await ViewModel.ChangeOnlinePaymentsStateAsync(args.IsChecked);
                }
            };
		}

		private void CardNumberIconClick(object sender, EventArgs e)
		{
			// The flag flips first so ToggleVisibility, the icon and the refreshed values all see
			// the new state: going from true to false shows iconShowCard.
			_cardNumberVisible = !_cardNumberVisible;
			ViewModel.ToggleVisibility(_cardNumberVisible);

			SetImageEyeIcon();
			UpdateContent();
		}

		private void SetImageEyeIcon() => _cardNumberIcon.SetImageResource(_cardNumberVisible ? Resource.Drawable.iconHideCard : Resource.Drawable.iconShowCard);

		public override void OnBackPressed()
		{
			// The base back handling runs first, then the ViewModel's NavigateBack.
			base.OnBackPressed();
			ViewModel.NavigateBack();
		}
	}
}
