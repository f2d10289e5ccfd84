using Android.Content;
using Android.Views;
using Android.Views.InputMethods;

namespace MelraTia.Droid
{
    public static class KeyboardExtensions
    {
        /// <summary>
        /// Closes the soft keyboard that the view brought up.
        /// </summary>
        public static void HideKeyboard(this Context context, View view)
        {
            ((InputMethodManager)context.GetSystemService(Context.InputMethodService))
                .HideSoftInputFromWindow(view.WindowToken, 0);
        }
    }
}
