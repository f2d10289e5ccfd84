/*
 * Contract for activities that focus an EditText and show or hide the soft keyboard;
 * actionBeforeFocus is optional and defaults to null.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.Helpers
{
    public interface IShowKeyboardActivity
    {
        void ShowKeyboardOnClick(View containingView, EditText editText, System.Action actionBeforeFocus = null);
        void ShowKeyboardForEditText(Activity activity, EditText editText, System.Action actionBeforeFocus = null);
        void HideKeyboardForEditText(Activity activity, EditText editText);
        void HideKeyboard(View view);
    }
}
