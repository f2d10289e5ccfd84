/*
 * An abstract Android screen for entering a money amount. It keeps a euro sign at the end of the
 * typed text, trims input to two decimals, parses the number into _amount, and turns the continue
 * button green and clickable only while that amount lies between the view model's MinAmount and
 * MaxAmount. Every edit runs HandleAmountText, then ValidateButton, then either ShowErrorText or
 * HideErrorText. The continue click copies _amount into ViewModel.ReinforcementAmount and
 * navigates on. The layout set by a subclass must contain every view id looked up in
 * DefineViewComponents.
 */
using System;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using Android.App;
using Android.Widget;
using Android.Support.V4.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using MelraTia.App;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Globalization;

namespace MelraTia.Droid.Activities.MyProject.Base
{
     /// <summary>
     /// T is the screen's view model type and must have a parameterless constructor; subclasses may
     /// override ValidateButton and can reach the edit text and message views through the protected
     /// fields.
     /// </summary>
     [Activity(Label = "MpBaseAmountActivity")]
     public abstract class MpBaseAmountActivity<T> : MyProjectBaseActivity<T> where T : MpBaseAmountViewModel, new ()
     {
          protected AppCompatEditText _editTextAmount;
          Button _continueButton;
          ImageButton _closeButton;
          TextView _title;
          TextView _goalName;
          TextView _euroLabel;
          protected TextView _amountText;
          protected TextView _amountErrorText;
          protected TextView _amountDescriptionText;

          /// <summary>
          /// Holds the last amount that parsed. Empty text sets it to zero, and text that fails to
          /// parse leaves the previous value in place.
          /// </summary>
          protected decimal _amount;

          /// <summary>
          /// The base back handling is not called, so leaving the screen is left to the view model.
          /// </summary>
          public override void OnBackPressed ()
          {
               ViewModel.NavigateBack ();
          }

          public override void DefineViewComponents ()
          {
               _editTextAmount = FindViewById<AppCompatEditText> (Resource.Id.amount_edittext);
               _continueButton = FindViewById<Button> (Resource.Id.Continue_button);
               _closeButton = FindViewById<ImageButton> (Resource.Id.MyProject_CloseButton);
               _title = FindViewById<TextView> (Resource.Id.MYProject_CategoryTitle);
               _goalName = FindViewById<TextView> (Resource.Id.MYProject_Category);
               _euroLabel = FindViewById<TextView> (Resource.Id.Euro_label);
               _amountText = FindViewById<TextView> (Resource.Id.amount_TextView);
               _amountErrorText = FindViewById<TextView> (Resource.Id.error_TextView);
               _amountDescriptionText = FindViewById<TextView> (Resource.Id.hint_TextView);
               // SetupView runs after every view is found, because it writes to those fields.
               SetupView ();
          }

          public override void UpdateContent ()
          {
               _goalName.Text = ViewModel.GoalName;
          }

          void SetupView ()
          {
               // Removing the handler first means a repeated SetupView call leaves only one
               // subscription.
               _editTextAmount.TextChanged -= HandleAmountText;
               _editTextAmount.TextChanged += HandleAmountText;

               _closeButton.Click += (sender, args) => ViewModel.NavigateBack ();

               _continueButton.Text = ViewModel.ButtonText;
               _continueButton.Click -= ContinueButton_Click;
               _continueButton.Click += ContinueButton_Click;
               // In Android, attaching a click listener makes a view clickable, so this has to
               // come after the subscription to keep the button disabled at the start.
               _continueButton.Clickable = false;

               _title.Text = ViewModel.Subtitle;
               _euroLabel.Text = ViewModel.Currency;
          }

          void ContinueButton_Click (object sender, EventArgs e)
          {
               // The amount is written just before navigating, so the next step gets the value
               // that was valid when the button was pressed.
               ViewModel.ReinforcementAmount = _amount;
               ViewModel.NavigateNext ();
          }

          #region Error text visibility
          /// <summary>
          /// Used when the view model reports an error. It shows the error and hint texts and greys
          /// out the button, which overrides any green state that ValidateButton set just before.
          /// </summary>
          public void ShowErrorText ()
          {
               _amountText.Visibility = Android.Views.ViewStates.Gone;
               _amountErrorText.Visibility = Android.Views.ViewStates.Visible;
               _amountDescriptionText.Visibility = Android.Views.ViewStates.Visible;

               _continueButton.Clickable = false;
               _continueButton.Background = ContextCompat.GetDrawable (this, Resource.Drawable.ButtonRoundedGrayFill);
          }

          public void HideErrorText ()
          {

               _amountText.Visibility = Android.Views.ViewStates.Gone;
               _amountErrorText.Visibility = Android.Views.ViewStates.Gone;
               _amountDescriptionText.Visibility = Android.Views.ViewStates.Gone;

               // Only an amount inside the range makes the button active again. For example, with
               // a range of 10 to 500, 5 leaves it grey and 50 makes it green.
               if (_amount >= ViewModel.MinAmount && _amount <= ViewModel.MaxAmount) {
                    _continueButton.Clickable = true;
                    _continueButton.Background = ContextCompat.GetDrawable (this, Resource.Drawable.ButtonRoundedGreenFill);
               }
          }
          #endregion

          #region Amount text logic
          void HandleAmountText (object o, Android.Text.TextChangedEventArgs e)
          {
               // The button is disabled on every edit and re-enabled only further down the chain,
               // so a failed parse leaves it grey.
               _continueButton.Clickable = false;
               _continueButton.Background = ContextCompat.GetDrawable (this, Resource.Drawable.ButtonRoundedGrayFill);

               var length = _editTextAmount.Text.Length;

               if (_editTextAmount.Text.Any ()) {
                    // Assigning Text raises TextChanged again, so this handler re-runs on its own
                    // output. That second pass finds '€' already last, which stops the recursion.
                    // Typing "5" gives "5€", and the cursor is put at 1, before the sign, so the
                    // next digit lands in front of it.
                    if (!_editTextAmount.Text[length - 1].ToString ().Equals ("€")) {
                         _editTextAmount.Text = _editTextAmount.Text + "€";
                         _editTextAmount.SetSelection (length, length);
                    }
               }

               length = _editTextAmount.Text.Length;

               // A leading dot is removed, so ".5€" becomes "5€".
               if (_editTextAmount.Text.Any () && _editTextAmount.Text.ToCharArray () [0] == '.') {
                    var sb = new StringBuilder (_editTextAmount.Text);
                    sb.Remove (0, 1);
                    string result = sb.ToString ();
                    _editTextAmount.Text = result;
               }

               // j counts characters since the last dot and i is the position in the text. Once j is
               // past three, the character just before position i (the third decimal) is removed.
               // With ".5€" nothing is removed because j never exceeds 3.
               int j = 0;
               int i = 0;
               var dotTyped = false;
               foreach (var character in _editTextAmount.Text) {
                    if (character == '.') {
                         dotTyped = true;
                         j = 0;
                    }

                    if (dotTyped && j > 3) {
                         var str = _editTextAmount.Text;
                         StringBuilder sb = new StringBuilder (str);
                         sb.Remove (i - 1, 1);
                         str = sb.ToString ();
                         _editTextAmount.Text = str;
                         // length was taken after the euro sign was added. For "1.234€" (length
                         // 6), removing '4' gives "1.23€", and the cursor goes to 4, just before
                         // '€'.
                         _editTextAmount.SetSelection (length - 2);
                         break;
                    }
                    j++;
                    i++;
               }

               // The last character, the euro sign, is cut off before parsing, so "12.5€" is
               // parsed as "12.5".
               var amountFormated = new StringBuilder (_editTextAmount.Text);
               if (amountFormated.Length > 0)
                    amountFormated.Remove (amountFormated.Length - 1, 1);

               decimal parsedAmount = decimal.Zero;
               // Commas are turned into dots and parsed with the invariant culture, so "12,5" and
               // "12.5" both give 12.5. A failed parse returns early, and ValidateButton does not
               // run.
               if (amountFormated.Length > 0 && !decimal.TryParse (amountFormated.ToString ().Replace (",", "."), NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out parsedAmount))
                    return;
               _amount = parsedAmount;

               ValidateButton ();
          }

          /// <summary>
          /// The amount is stored on the view model before ErrorText, ErrorHintText and HasError
          /// are read below.
          /// </summary>
          public virtual void ValidateButton ()
          {
               ViewModel.ReinforcementAmount = _amount;

               if (_amount >= ViewModel.MinAmount && _amount <= ViewModel.MaxAmount) {
                    _continueButton.Clickable = true;
                    _continueButton.Background = ContextCompat.GetDrawable (this, Resource.Drawable.ButtonRoundedGreenFill);
               }

               if (ViewModel.ErrorText != null) {
                    // With no bold part, only FirstPart is shown and LastPart is ignored.
                    // Otherwise the three parts are joined, with only the middle one in the
                    // sans-serif-medium typeface.
                    if (string.IsNullOrEmpty (ViewModel.ErrorText.BoldPart)) {
                         _amountErrorText.Text = ViewModel.ErrorText.FirstPart;
                    } else {
                         var name = new SpannableStringBuilder ();
                         var boldText = new Android.Text.Style.TypefaceSpan ("sans-serif-medium");

                         var firstPart = new SpannableString (ViewModel.ErrorText.FirstPart);
                         firstPart.SetSpan (null, 0, firstPart.Length (), SpanTypes.ExclusiveExclusive);
                         name.Append (firstPart);

                         var boldPart = new SpannableString (ViewModel.ErrorText.BoldPart);
                         boldPart.SetSpan (boldText, 0, boldPart.Length (), SpanTypes.ExclusiveExclusive);
                         name.Append (boldPart);

                         var lastPart = new SpannableString (ViewModel.ErrorText.LastPart);
                         lastPart.SetSpan (null, 0, lastPart.Length (), SpanTypes.ExclusiveExclusive);
                         name.Append (lastPart);

                         _amountErrorText.TextFormatted = name;
                    }
               }

               // The hint text is built the same way as the error text, but from ErrorHintText
               // into the description view.
               if (ViewModel.ErrorHintText != null) {
                    if (string.IsNullOrEmpty (ViewModel.ErrorHintText.BoldPart)) {
                         _amountDescriptionText.Text = ViewModel.ErrorHintText.FirstPart;
                    } else {
                         var name = new SpannableStringBuilder ();
                         var boldText = new Android.Text.Style.TypefaceSpan ("sans-serif-medium");

                         var firstPart = new SpannableString (ViewModel.ErrorHintText.FirstPart);
                         firstPart.SetSpan (null, 0, firstPart.Length (), SpanTypes.ExclusiveExclusive);
                         name.Append (firstPart);

                         var boldPart = new SpannableString (ViewModel.ErrorHintText.BoldPart);
                         boldPart.SetSpan (boldText, 0, boldPart.Length (), SpanTypes.ExclusiveExclusive);
                         name.Append (boldPart);

                         var lastPart = new SpannableString (ViewModel.ErrorHintText.LastPart);
                         lastPart.SetSpan (null, 0, lastPart.Length (), SpanTypes.ExclusiveExclusive);
                         name.Append (lastPart);

                         _amountDescriptionText.TextFormatted = name;
                    }
               }

               // This choice runs after the range check, so an error greys the button even for an
               // amount inside the range.
               if (ViewModel.HasError) {
                    ShowErrorText ();
               } else {
                    HideErrorText ();
               }
          }
          #endregion
     }
}
