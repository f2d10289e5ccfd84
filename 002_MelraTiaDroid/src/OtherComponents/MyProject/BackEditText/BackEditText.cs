/*
 * An EditText that handles Back while it has focus and its context is an Activity: it raises
 * DisableBack with true and hides the soft keyboard itself.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using Android.Util;

namespace MelraTia.Droid.OtherComponents.MyProject.BackEditText
{
    public class BackEditText : EditText
    {
        /// <summary>
        /// Kept from whichever constructor runs, so OnKeyPreIme can check for an Activity and reach
        /// the input method service.
        /// </summary>
        private Context _context;

        public EventHandler<bool> DisableBack;

        public BackEditText(Context context) : base(context) { _context = context; }
        public BackEditText(Context context, IAttributeSet attrs) : base(context, attrs) { _context = context; }
        public BackEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { 
            _context = context; 
        }

        public override bool OnKeyPreIme(Keycode keycode, KeyEvent e)
        {
            if (keycode == Keycode.Back)
            {
                if (_context is Activity)
                {
                    DisableBack(this, true);

                    InputMethodManager inputMethodManager = (InputMethodManager)_context.GetSystemService(Context.InputMethodService);
                    inputMethodManager.HideSoftInputFromWindow(WindowToken, 0);
                }
            }
            // Returning false lets the Back key continue through normal dispatch after the
            // handling above.
            return false;
        }
    }
}
