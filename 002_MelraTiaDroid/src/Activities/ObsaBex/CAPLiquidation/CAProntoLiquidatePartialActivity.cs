/*
 * Entry screen for a partial reimbursement amount. As the user types, HandleAmountText rewrites
 * the field into a formatted amount with at most two decimals and a trailing €, shifts the cursor
 * to make up for inserted separators, parses the result into _amount and passes it through
 * ValidateButton to the view model. ValidateAmount then shows either the view model's error texts
 * or its missing-amount description and sets the continue button's state. Continue hands _amount
 * to the view model and navigates on.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidatePartial;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
	[Activity(Label = "CAProntoLiquidatePartialActivity", Theme = "@style/CAProntoThemeNoActionBar")]
	public class CAProntoLiquidatePartialActivity : CAProntoBaseActivity<CapLiquidatePartialViewModel>
	{
		private TextView _subtitle;
		private TextView _title;
		private TextView _infoTv;
		private TextView _euroLabel;
		private TextView _amountErrorDescriptionText;
		protected AppCompatEditText _editTextAmount;
		private Button _continueButton;
		private ImageButton _closeButton;
        protected TextView _amountText;
        protected TextView _amountErrorText;
        protected TextView _amountDescriptionText;
        /// <summary>
        /// Last parsed amount; zero when the field is empty or holds only a separator.
        /// </summary>
        protected decimal _amount;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.ca_pronto_liquidate_partial_view);
            base.OnCreate(savedInstanceState);
        }

		public override void OnBackPressed()
		{
			ViewModel.NavigateBack();
		}

		public override void UpdateContent()
		{
			SetupView();
		}

		public override void DefineViewComponents()
        {
            _editTextAmount = FindViewById<AppCompatEditText>(Resource.Id.capl_liquidate_partial_amount);
			_continueButton = FindViewById<Button>(Resource.Id.capl_liquidate_partial_continue);
			_closeButton = FindViewById<ImageButton>(Resource.Id.cpe_model_close_image_btn);
			_title = FindViewById<TextView>(Resource.Id.capl_amount_title);
			_euroLabel = FindViewById<TextView>(Resource.Id.capl_currency_symbol);
			_amountText = FindViewById<TextView>(Resource.Id.capl_amount_description);
			_amountErrorText = FindViewById<TextView>(Resource.Id.capl_liquidate_partial_amount_error_text);
            _amountDescriptionText = FindViewById<TextView>(Resource.Id.capl_liquidate_partial_amount_description_text);
            _amountErrorDescriptionText = FindViewById<TextView>(Resource.Id.capl_liquidate_partial_amount_error_description_text);
			_infoTv = FindViewById<TextView>(Resource.Id.capl_partial_liquidate_info);
			_subtitle = FindViewById<TextView>(Resource.Id.simulation_title);

			_editTextAmount.InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
			// Keys are limited to digits, dot and comma; HandleAmountText turns a typed dot into a
			// comma.
			_editTextAmount.KeyListener = DigitsKeyListener.GetInstance("0123456789.,");

			// Removing before adding keeps a single subscription if DefineViewComponents runs
			// again.
			_editTextAmount.TextChanged -= HandleAmountText;
			_editTextAmount.TextChanged += HandleAmountText;
			
			_closeButton.Click += (sender, args) => ViewModel.NavigateBack();
			_continueButton.Text = ViewModel.ButtonText;
			
			_continueButton.Click -= ContinueButton_Click;
			_continueButton.Click += ContinueButton_Click;
		}

		private void SetupView()
		{
			_title.Text = ViewModel.Title;
			_subtitle.Text = ViewModel.SubtitleText1 + " ";
			_subtitle.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.SubtitleTextBold));
			_subtitle.Append(" " + ViewModel.SubtitleText2 + " ");
			_euroLabel.Text = ViewModel.CurrencyText;
			
			// Shows the error or description state for the current amount whenever content is
			// refreshed.
			ValidateAmount();
		}

		private void ContinueButton_Click(object sender, EventArgs e)
		{
			ViewModel.ChangeReimburseAmount(_amount);
			ViewModel.NavigateNext();
		}

		private void HandleAmountText(object o, Android.Text.TextChangedEventArgs e)
		{
			// The handler unsubscribes while it rewrites the text so its own assignments do not
			// re-enter it; every return path subscribes it again.
			_editTextAmount.TextChanged -= HandleAmountText;
			// Continue stays unclickable until ValidateButton finds the amount within MinAmount
			// and MaxAmount.
			_continueButton.Clickable = false;
			_continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_liquidate_request_disabled);

			// Dropping the trailing € leaves earlier indexes, including e.Start, unchanged.
			var currentText = _editTextAmount.Text.Replace("€",string.Empty).ToCharArray();

			var startChar = currentText.Length <= e.Start ? '\0' : currentText[e.Start];
			
			// A typed dot becomes a comma, so either key gives the decimal separator.
			if (startChar == '.')
			{
				startChar = ',';
				currentText[e.Start] = startChar;
			}

			// A lone separator clears the field.
			if (currentText.Length == 1 && startChar == ',')
			{
				_editTextAmount.Text = string.Empty;
				_editTextAmount.TextChanged += HandleAmountText;
				return;
			}
			
			// A second comma in the field is removed at the position just typed.
			if (_editTextAmount.Text.Count(x => x == ',') > 1)
			{
				var stringValue = new string(currentText);
				if (e.Start < stringValue.Length)
					stringValue = stringValue.Remove(e.Start, 1);
				currentText = stringValue.ToCharArray();
			}

			if (CheckAmountEditTextHasSomething() == false)
			{
				_editTextAmount.TextChanged += HandleAmountText;
				return;
			}

			var value = new string(currentText);
			var intPart = 0;
			
			if (value.Contains(ViewModel.CultureInfo.NumberFormat.CurrencyDecimalSeparator))
			{
				// Dots are dropped before splitting, the integer part is regrouped by
				// SetThousandSeparator and decimals are cut to two: with a comma separator,
				// 1234,567 gives integer digits 1234 and decimals 56. intPart keeps the integer
				// digit count for cursor placement.
				var splitValue = value.Replace(".",string.Empty).Split(ViewModel.CultureInfo.NumberFormat.CurrencyDecimalSeparator);
				var decimalPart = splitValue[1];
				value = $"{ViewModel.SetThousandSeparator(splitValue[0])}{","}{(decimalPart.Length <= 2 ? decimalPart : decimalPart.Substring(0, 2))}";
				intPart = splitValue[0].Length;
			}
			else
			{
				value = value.Replace(".", string.Empty);
				intPart = value.Length;
				value = ViewModel.SetThousandSeparator(value);
			}
			
			_editTextAmount.Text = $"{value}€";
			
			// Deleting: when the digit count is a multiple of three (3, 6, ...) the cursor moves
			// one extra place left, never below 0.
			if (e.BeforeCount > 0)
			{
				var offset = 0;
				if (intPart > 0 && intPart % 3 == 0)
				{
					offset = 1;
				}

				((AppCompatEditText) _editTextAmount).SetSelection(Math.Max(e.Start - offset, 0));
			}
			else
			{
				// Inserting: for counts of 4, 7, ... the cursor moves one extra place right,
				// capped at Length() - 1 so it stays before the €. Typing a fourth digit at
				// e.Start 3 gives intPart 4, offset 1 and a target of 5.
				var offset = 0;
				if (intPart > 1 && intPart % 3 == 1)
				{
					offset = 1;
				}

				((AppCompatEditText) _editTextAmount).SetSelection(Math.Min(e.Start + 1 + offset, _editTextAmount.Length() - 1));
			}

			// The last character is the € just appended; the rest is parsed with the view model's
			// culture, and an empty remainder gives zero.
			var stringBuilder = new StringBuilder(_editTextAmount.Text);
			stringBuilder.Remove(_editTextAmount.Text.Length - 1, 1);

			_amount = stringBuilder.Length <= 0
				? decimal.Zero
				: decimal.Parse(stringBuilder.ToString(), ViewModel.CultureInfo);
			
			ValidateButton();
			_editTextAmount.TextChanged += HandleAmountText;
		}

		/// <summary>
		/// Stores the amount on the view model first so CheckForErrorsInAmount in ValidateAmount
		/// sees it. This method only makes the button clickable; clearing that flag is left to
		/// HandleAmountText.
		/// </summary>
		public virtual void ValidateButton()
		{
			ViewModel.ReimburseAmount = _amount;
			if (_amount >= ViewModel.MinAmount && _amount <= ViewModel.MaxAmount)
			{
				_continueButton.Clickable = true;
				_continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_liquidate_request_enabled);
			}
			
			if (string.IsNullOrEmpty(ViewModel.ErrorText) == false)
			{
				_amountErrorText.Text = ViewModel.ErrorText;
			}
			
			ValidateAmount();
		}
		
		/// <summary>
		/// Empty text, "." or "," counts as nothing entered; the amount resets to zero and
		/// validation still runs so the error state follows.
		/// </summary>
		private bool CheckAmountEditTextHasSomething()
		{
			if (_editTextAmount.Text.Any() && _editTextAmount.Text != "." && _editTextAmount.Text != ",")
			{
				return true;
			}

			_amount = default(decimal);
			ValidateButton();
			return false;
		}

		/// <summary>
		/// Enabled set here is separate from the Clickable flag set while typing. On error the
		/// description is hidden and the hint is built as plain text, bold part and plain text.
		/// </summary>
		private void ValidateAmount()
		{
			ViewModel.CheckForErrorsInAmount();

			if (ViewModel.HasError)
			{
				_amountErrorText.Text = ViewModel.ErrorText;
				_amountDescriptionText.Visibility = ViewStates.Gone;
				_amountErrorText.Visibility = ViewStates.Visible;
				_amountErrorDescriptionText.Visibility = ViewStates.Visible;
				
				_amountErrorDescriptionText.Text = string.Empty;
				_amountErrorDescriptionText.Append($"{ViewModel.ErrorHintText1} ");
				_amountErrorDescriptionText.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.ErrorHintTextBold));
				_amountErrorDescriptionText.Append($" {ViewModel.ErrorHintText2}");
				
				_continueButton.Enabled = false;
				_continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.button_liquidate_request_disabled);
				
				return;
			}

			_infoTv.Text = ViewModel.InformationText;
			_amountDescriptionText.Visibility = ViewStates.Visible;
			_amountErrorText.Visibility = ViewStates.Gone;
			_amountErrorDescriptionText.Visibility = ViewStates.Gone;

			_amountDescriptionText.Text = string.Empty;
			_amountDescriptionText.Append($"{ViewModel.MissingAmountText} ");
			_amountDescriptionText.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.MissingAmount));
			_continueButton.Enabled = true;
		}
	}
}
