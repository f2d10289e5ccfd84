/*
 * Receives the results of an Android FingerprintManager authentication started from the login
 * screen and forwards them to the login view model. StartAuth creates the CancellationSignal and
 * starts the scan, and CancelAuthentication later cancels that same signal. A success dismisses
 * the dialog and runs the fingerprint login in a background task. Errors and failed matches call
 * handlers on the LoginActivity's own ViewModel, while the success path uses the view model passed
 * to the constructor.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.Content;
using Android.Hardware.Fingerprints;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Java.Lang;
using Object = Java.Lang.Object;

namespace MelraTia.Droid.Activities.Settings
{
    class FingerprintHandler : FingerprintManager.AuthenticationCallback
    {
        /// <summary>
        /// Replaced on each StartAuth call, so CancelAuthentication always targets the most recent
        /// scan.
        /// </summary>
        private CancellationSignal _cancellationSignal;
        private readonly LoginActivity _loginActivity;
        /// <summary>
        /// Flips on every lockout error, so only every other lockout is reported. The first lockout
        /// reports and sets it to true, the second stays silent and sets it to false, and the third
        /// reports again.
        /// </summary>
        private bool duplicate;
        private Views.FingerprintAlertDialog _fingerprintAlertDialog;
        public Action FingerprintSuccessAction { get; set; }
        private App.LoginViewModel _viewModel;

        public FingerprintHandler(Context context, App.LoginViewModel viewmodel, Views.FingerprintAlertDialog fingerprintAlertDialog)
        {
            // The context must be a LoginActivity. Any other context makes the cast yield null,
            // and the later callbacks dereference _loginActivity.
            _loginActivity = context as LoginActivity;
            _viewModel = viewmodel;
            _fingerprintAlertDialog = fingerprintAlertDialog;
        }

        /// <summary>
        /// Handles app authentication with fingerprint
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="cryptoObject"></param>
        public void StartAuth(FingerprintManager manager, FingerprintManager.CryptoObject cryptoObject)
        {

            // Created before the permission check, so CancelAuthentication has a signal to cancel
            // even when no scan starts.
            _cancellationSignal = new CancellationSignal();

            // Without the UseFingerprint permission no scan starts and none of the callbacks below
            // fire.
            if (ContextCompat.CheckSelfPermission(_loginActivity, Android.Manifest.Permission.UseFingerprint) != Android.Content.PM.Permission.Granted)
            {
                return;
            }

            manager.Authenticate(cryptoObject, _cancellationSignal, FingerprintAuthenticationFlags.None, this, null);


        }

        /// <summary>
        /// Handles fingerprint auth cancellation
        /// </summary>
        public void CancelAuthentication()
        {
            try
            {
                // Any exception from Cancel is caught and only written to debug output, including
                // the case where StartAuth never ran and the signal is null.
                _cancellationSignal.Cancel();
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine("cancellation signal was disposed: " + e.StackTrace);
            }
        }


        /// <summary>
        /// Handles fingerprint authentication error
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="errString"></param>
        public override void OnAuthenticationError([GeneratedEnum] FingerprintState errorCode, ICharSequence errString)
        {
            base.OnAuthenticationError(errorCode, errString);


            // Only hardware-unavailable, lockout, timeout, unable-to-process and no-space codes
            // are handled. Any other code, such as a cancellation, has no effect here.
            if (errorCode.Equals(FingerprintState.ErrorHwUnavailable))
            {
                _loginActivity.ViewModel.OnFingerprintNotAvailable();

            }
            else if (errorCode.Equals(FingerprintState.ErrorLockout))
            {
                if (!duplicate)
                {

                    _loginActivity.ViewModel.OnFingerprintTooManyAttempts();
                }
                duplicate = !duplicate;
            } else if (errorCode.Equals(FingerprintState.ErrorTimeout)
                || errorCode.Equals(FingerprintState.ErrorUnableToProcess)
                || errorCode.Equals(FingerprintState.ErrorNoSpace)
                || errorCode.Equals(FingerprintState.ErrorTimeout)
                || errorCode.Equals(FingerprintState.ErrorUnableToProcess))
            {
                // Timeouts, processing failures and lack of space all end in the same generic
                // error handler.
                _loginActivity.ViewModel.OnFingerprintGenericError();
            }
        }

        /// <summary>
        /// Handles authentication type not registered error
        /// </summary>
        public override void OnAuthenticationFailed()
        {
            // Android calls this when a fingerprint is read but not recognised. The scan keeps
            // running, so this can be called several times.
            _loginActivity.ViewModel.OnFingerprintNotRegistered();
        }


        /// <summary>
        /// Handles succecssful fingerprint login
        /// </summary>
        /// <param name="result"></param>
        public override void OnAuthenticationSucceeded(FingerprintManager.AuthenticationResult result)
        {
            // The dialog closes first. Task.Run then lets the callback return without waiting for
            // the login, and exceptions from that task are not observed here.
            _fingerprintAlertDialog.Dismiss();
            Task.Run(async () =>
            {
                await _viewModel.PerformLoginWithFingerprint();
            });
        }

    }

}
