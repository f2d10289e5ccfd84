/*
 * Collects a four-digit PIN across four single-character fields and hands it to the view model for
 * confirmation. OnStart builds a PasswordBuilderHelper once over the fields in order. When the
 * helper calls back, PerformConfirmation copies each field's text into the view model's
 * PinComponent, awaits the confirmation, hides the keyboard and clears the fields. The focus
 * button restarts entry from the first field and forces the soft keyboard open.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
	[Activity(Label = "ConfirmPinActivity")]
	public class ConfirmPinActivity : BaseViewModelActivity<ConfirmPinViewModel>
	{

		private TextView _textView_info;

		private TextView _textViewPin;

		private EditText _editTextPin1;
		private EditText _editTextPin2;
		private EditText _editTextPin3;
		private EditText _editTextPin4;

		private RelativeLayout _relativeLayoutPin;

		private PasswordBuilderHelper _passwordBuilderHelper;

		private Button _buttonFocusPin;

		/// <summary>
		/// Guards OnStart, which runs every time the activity becomes visible again, so the helper
		/// is created only once per instance.
		/// </summary>
		private bool IsDefinePinPositionEvents { get; set; }

		protected override void OnCreate(Bundle bundle)
		{
			SetContentView(Resource.Layout.activity_main_transfer_create_pin);

			base.OnCreate(bundle);
		}

		protected override void OnStart()
		{
			base.OnStart();

			if (IsDefinePinPositionEvents)
				return;

			DefinePinPositionEvents();
			IsDefinePinPositionEvents = true;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Hides the keyboard on the way out so it is not left showing once this screen is
			// gone.
			HideKeyboardForEditText(this, _editTextPin1);
		}
		public override void DefineViewComponents()
		{
			_textView_info = FindViewById<TextView>(Resource.Id.textView_info);

			_textViewPin = FindViewById<TextView>(Resource.Id.textViewPin);

			_editTextPin1 = FindViewById<EditText>(Resource.Id.editTextPin1);
			_editTextPin2 = FindViewById<EditText>(Resource.Id.editTextPin2);
			_editTextPin3 = FindViewById<EditText>(Resource.Id.editTextPin3);
			_editTextPin4 = FindViewById<EditText>(Resource.Id.editTextPin4);

			_relativeLayoutPin = FindViewById<RelativeLayout>(Resource.Id.relativeLayoutPin);

			_buttonFocusPin = FindViewById<Button>(Resource.Id.buttonFocusPin);
		}

		public override void UpdateContent()
		{
			ComponentBinder.Bind(_textViewPin, ViewModel.PinComponent.Title);
			_textView_info.Text = ViewModel.InformationText;
		}

		public override void BindClicks()
		{
			// PIN
			_buttonFocusPin.Click += (sender, e) =>
			{
				// Clears all four fields and focuses the first, so a tap always restarts the PIN
				// from position one. AdjustResize lets the window shrink instead of being covered
				// by the keyboard.
				_passwordBuilderHelper.ClearInputAndSetFocusOnFirstPosition();
				Window.SetSoftInputMode(SoftInput.AdjustResize);
				((InputMethodManager)GetSystemService(InputMethodService)).ShowSoftInput(_editTextPin1, ShowFlags.Forced);
			};
		}

		private async Task PerformConfirmation()
		{
			// Fields 1 to 4 are copied into Pin1 to Pin4 before the await, so the view model sees
			// the whole entry when it confirms.
			ViewModel.PinComponent.Pin1.InputValue = (_editTextPin1).Text;
			ViewModel.PinComponent.Pin2.InputValue = (_editTextPin2).Text;
			ViewModel.PinComponent.Pin3.InputValue = (_editTextPin3).Text;
			ViewModel.PinComponent.Pin4.InputValue = (_editTextPin4).Text;

			await ViewModel.PerformConfirmation();

			RunOnUiThread(() => ShowKeyboardForEditText(this, _editTextPin1));

			HideKeyboardForEditText(this, _editTextPin1);
			HideKeyboardForEditText(this, _editTextPin2);
			HideKeyboardForEditText(this, _editTextPin3);
			HideKeyboardForEditText(this, _editTextPin4);

			// Clearing after the confirmation leaves no digits in the fields for the next attempt.
			_passwordBuilderHelper.ClearInputs();
		}

		private void DefinePinPositionEvents()
		{
			// The fields go in first to last, and the lambda wrapping PerformConfirmation is the
			// callback handed to the helper.
			EditText[] editTextOrder = new EditText[] { _editTextPin1, _editTextPin2, _editTextPin3, _editTextPin4};

			_passwordBuilderHelper = new PasswordBuilderHelper(editTextOrder,
				this,
				_relativeLayoutPin,
				async () => await PerformConfirmation(),
				false);
		}
	}
}
