using System;
using Android.App;
using Android.Content;

namespace MelraTia.Droid.Views
{
    /// <summary>
    /// Dialog shown while the fingerprint is read at login. Back cancels the reading through the
    /// given action and closes the dialog; a touch outside does not close it.
    /// </summary>
    public class FingerprintAlertDialog : Dialog
    {
        private readonly Action _onBackPressedAction;

        public FingerprintAlertDialog(Context context, Action onBackPressedAction) : base(context, Resource.Style.AppThemeDialog)
        {
            _onBackPressedAction = onBackPressedAction;
            SetContentView(Resource.Layout.FingerprintAlertDialog);
            SetCancelable(false);
        }

        public override void OnBackPressed()
        {
            _onBackPressedAction?.Invoke();
            Dismiss();
        }
    }
}
