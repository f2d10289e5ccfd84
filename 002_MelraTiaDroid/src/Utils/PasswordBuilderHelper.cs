/*
 * Drives a row of one-character EditText fields as a password entry. An empty field holds the
 * placeholder "x"; typing into a field keeps only the typed character, marks the field filled and
 * moves focus to the next field. When the last field receives a character and no field still holds
 * the placeholder, the finish action runs once on a thread-pool thread. Focusing the first field,
 * touching or pressing delete in a later field, or a click passed to ShowKeyboardOnClick resets
 * every field and focuses the first one. The host is either a BaseActivity or an
 * IShowKeyboardActivity, and UI work is posted through whichever was given.
 */
using System;
using System.Threading;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Utils
{
    public class PasswordBuilderHelper : Java.Lang.Object, View.IOnTouchListener, View.IOnKeyListener
    {
        /// <summary>
        /// A field counts as empty while its text equals this value.
        /// </summary>
        public static string DUMMY_POSITION_INPUT = "x";
        /// <summary>
        /// OnKey resolves this name to a key code with KeyEvent.KeyCodeFromString.
        /// </summary>
        private static string KEYCODE_DEL = "KEYCODE_DEL";
        private EditText[] EditTextPositions { get; }
        private BaseActivity Activity { get; }
        readonly Action _finishAction;
        private IShowKeyboardActivity _showKeyboardActivity;
        private View ContainingView { get; }
        private bool BigIcons { get; }

        /// <summary>
        /// Set when the finish action is queued, so it can't run again until ClearInputs clears it.
        /// </summary>
        private bool _afterTextChangedAlreadyExecuted;

        public PasswordBuilderHelper(EditText[] editTextPositions, Context context = null, View containingView = null, Action finishAction = null, bool bigIcons = true)
        {
            EditTextPositions = editTextPositions;
            _finishAction = finishAction;
            Activity = context as BaseActivity;
            ContainingView = containingView;
            BigIcons = bigIcons;
            SetEventActions();
            // Resetting runs after the handlers are attached. Writing the placeholder re-enters
            // TextChanged and AfterTextChanged, which return early for it, so no focus moves.
            ClearInputs();
        }
        
        /// <summary>
        /// Activity stays null here, so every method takes its IShowKeyboardActivity branch, which
        /// casts the host to an Activity to post UI work.
        /// </summary>
        public PasswordBuilderHelper(EditText[] editTextPositions, IShowKeyboardActivity context = null, View containingView = null, Action finishAction = null, bool bigIcons = true)
        {
            EditTextPositions = editTextPositions;
            _finishAction = finishAction;
            _showKeyboardActivity = context;
            ContainingView = containingView;
            BigIcons = bigIcons;
            SetEventActions();
            ClearInputs();
        }

        /// <summary>
        /// Control when the field is focused and after text changed to launch the next focus or the event finish with
        /// the password. When the user presses the delete key all fields are reset and the first one gets the focus.
        /// </summary>
        private void SetEventActions()
        {
            if (Activity != null)
            {
                Activity.ShowKeyboardOnClick(Activity, ContainingView, EditTextPositions[0],
                    () => { ClearInputAndSetFocusOnFirstPosition(); });
            }
            else
            {
                _showKeyboardActivity.ShowKeyboardOnClick(ContainingView, EditTextPositions[0],
                    () => { ClearInputAndSetFocusOnFirstPosition(); });
                
            }

            // Only the last field may trigger the finish action, and only the first field clears
            // everything when it gains focus. With a single field, the first-field case wins, so
            // the finish action never runs.
            for (var position = 0; position < EditTextPositions.Length; position++)
            {
                var currentEditText = EditTextPositions[position];
                EditText nextEditText =
                    position < EditTextPositions.Length - 1 ? EditTextPositions[position + 1] : null;
                if (position == 0)
                {
                    SetEventAction(currentEditText, () => { ClearInputs(); }, nextEditText, false, position);
                    continue;
                }

                if (position == EditTextPositions.Length - 1)
                {
                    SetEventAction(currentEditText, null, null, true, position);
                    continue;
                }

                SetEventAction(currentEditText, null, nextEditText, false, position);
            }
        }

        private void SetEventAction(EditText editText, Action hasFocusAction, EditText editTextNext,
            bool afterTextChangedAction, int position)
        {
            editText.FocusChange += delegate(object sender, View.FocusChangeEventArgs args)
            {
                // A field that loses focus while still empty is shown as disabled.
                if (!editText.HasFocus)
                {
                    if (editText.Text.Equals(DUMMY_POSITION_INPUT))
                        SetPositionBackgroundResource(editText, BackgroundResouceType.Disabled);
                    return;
                }

                editText.SetSelection(editText.Text.Length);

                hasFocusAction?.Invoke();


                // Once every field is filled, gaining focus no longer highlights the field.
                if (!ChallengeIsFilled())
                    SetPositionBackgroundResource(editText, BackgroundResouceType.Highlighted);
            };

            editText.TextChanged += delegate(object sender, TextChangedEventArgs args)
            {
                // args.Text is the whole new field text. A field holding "x" that gets "7" becomes
                // "x7", so the last character "7" is kept and written back. That write re-enters
                // this handler, where the text already equals "7" and it returns.
                var concatText = args.Text.ToString();

                // Text that is blank after an edit, such as a deletion, resets every field.
                if (string.IsNullOrWhiteSpace(concatText))
                {
                    ClearInputAndSetFocusOnFirstPosition();
                    return;
                }

                var currentText = concatText.Substring(concatText.Length - 1, 1);
                if (string.IsNullOrWhiteSpace(editText.Text))
                {
                    ResetInputPosition(editText);
                    return;
                }

                if (editText.Text.Equals(currentText))
                    return;
                editText.Text = currentText;
            };

            editText.AfterTextChanged += delegate(object sender, AfterTextChangedEventArgs args)
            {
                // Empty fields, placeholder writes and a finish that is already queued stop here,
                // before any focus moves.
                if (string.IsNullOrEmpty(editText.Text) || _afterTextChangedAlreadyExecuted)
                    return;

                if (editText.Text.Equals(DUMMY_POSITION_INPUT))
                    return;

                SetPositionBackgroundResource(editText, BackgroundResouceType.Validated);
                if (editTextNext != null)
                {
                    editTextNext.RequestFocus();
                    editTextNext.SetSelection(editTextNext.Text.Length);
                }

                if (!ChallengeIsFilled() || _finishAction == null || !afterTextChangedAction)
                    return;

                _afterTextChangedAlreadyExecuted = true;
                // The finish action runs on a thread-pool thread, so any UI work inside it must be
                // posted to the UI thread.
                ThreadPool.QueueUserWorkItem(o => { _finishAction(); });
            };


            // Later fields take over touch and key input so they can't be edited out of order. The
            // first field keeps its default behaviour.
            if (position > 0)
            {
                editText.SetOnTouchListener(this);
                editText.SetOnKeyListener(this);
            }
        }

        private void SetPositionBackgroundResource(EditText editText, BackgroundResouceType bgType)
        {
            var backgroundResource = 0;
            switch (bgType)
            {
                case BackgroundResouceType.Disabled:
                    backgroundResource = (int) (BigIcons ? Resource.Drawable.digit_disabled_bg : Resource.Drawable.minidigit_disabled_bg);
                    break;
                case BackgroundResouceType.Highlighted:
                    backgroundResource =
                        (int) (BigIcons ? Resource.Drawable.digit_editing_bg : Resource.Drawable.minidigit_editing_bg);
                    break;
                case BackgroundResouceType.Validated:
                    backgroundResource = (int) (BigIcons ? Resource.Drawable.digit_filled_bg : Resource.Drawable.minidigit_filled_bg);
                    break;
            }

            editText.SetBackgroundResource(backgroundResource);
        }

        /// <summary>
        /// Only the first field, when focused, is highlighted; all other fields are shown as
        /// disabled.
        /// </summary>
        private void SetImageForInputPosition(int index, EditText editText)
        {
            if (index == 0 && editText.HasFocus)
            {
                SetPositionBackgroundResource(editText, BackgroundResouceType.Highlighted);
                return;
            }

            SetPositionBackgroundResource(editText, BackgroundResouceType.Disabled);
        }

        /// <summary>
        /// Any field still holding the placeholder means not filled; an empty array counts as
        /// filled.
        /// </summary>
        private bool ChallengeIsFilled()
        {
            foreach (var editText in EditTextPositions)
            {
                if (!editText.Text.Equals(DUMMY_POSITION_INPUT)) continue;
                return false;
            }

            return true;
        }

        public void ClearInputs()
        {
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    for (var index = 0; index < EditTextPositions.Length; index++)
                    {
                        var editText = EditTextPositions[index];
                        ResetInputPosition(editText);
                        SetImageForInputPosition(index, editText);
                    }

                    // The flag is cleared inside the posted action, after the fields have been
                    // reset.
                    _afterTextChangedAlreadyExecuted = false;
                });
                return;
            }

            (_showKeyboardActivity as Android.App.Activity).RunOnUiThread(() =>
            {
                for (var index = 0; index < EditTextPositions.Length; index++)
                {
                    var editText = EditTextPositions[index];
                    ResetInputPosition(editText);
                    SetImageForInputPosition(index, editText);
                }

                _afterTextChangedAlreadyExecuted = false;
            });
        }

        /// <summary>
        /// When called on the UI thread, RunOnUiThread runs the write at once; from another thread,
        /// the write is queued.
        /// </summary>
        private void ResetInputPosition(EditText editText)
        {
            if (Activity != null)
            {
                Activity.RunOnUiThread(() => { editText.Text = DUMMY_POSITION_INPUT; });
                return;
            }

            (_showKeyboardActivity as Android.App.Activity).RunOnUiThread(() => { editText.Text = DUMMY_POSITION_INPUT; });
        }

        public void ClearInputAndSetFocusOnFirstPosition()
        {
            ClearInputs();
            var editText = EditTextPositions[0];
            editText.RequestFocus();
            editText.SetSelection(editText.Text.Length);
        }

        /// <summary>
        /// Returning true consumes the touch, so a later field can't be focused by tapping it;
        /// entry restarts at the first field.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            ClearInputAndSetFocusOnFirstPosition();
            return true;
        }

        /// <summary>
        /// Returning false lets the key event continue to default handling after the reset.
        /// </summary>
        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            if (keyCode == KeyEvent.KeyCodeFromString(KEYCODE_DEL))
            {
                ClearInputAndSetFocusOnFirstPosition();
            }

            return false;
        }
    }
}
