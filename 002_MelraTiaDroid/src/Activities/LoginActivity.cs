/*
 * Drives the PIN login screen, with optional fingerprint sign-in. The four PIN edit texts are
 * handed to a PasswordBuilderHelper, whose callback copies the digits into the view model and
 * awaits its PerformLogin. When the view model raises UpdateViewEvent and reports that a
 * fingerprint can be read, the activity shows a fingerprint dialog, creates an Android KeyStore
 * AES key, prepares a cipher with it and starts authentication through FingerprintHandler.
 * OnResume restarts that authentication and OnStop cancels it, so scanning only runs while the
 * screen is in the foreground.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.Activities.Settings;
using MelraTia.Droid.Utils;
using Android.Widget;
using System.Diagnostics;
using Android.Views;
using AlriTo.Core.ViewModel;
using AlriTo.Core.Utils;
using Android.Security.Keystore;
using Android.Hardware.Fingerprints;
using Javax.Crypto;
using Java.Security;
using System;
using Java.IO;
using Java.Security.Cert;
using Environment = AlriTo.Core.Utils.Environment;
using Android.Runtime;
using Android.Preferences;
using Application = Android.App.Application;
using Android.Views.InputMethods;
using System.Threading.Tasks;
using MelraTia.Droid.Views;

namespace MelraTia.Droid.Activities
{
    /// <summary>
    /// The login page activity class representing the login view
    /// </summary>
    [Activity(Label = "LoginActivity")]
    public class LoginActivity : BaseViewModelActivity<LoginViewModel>
    {
        /// <summary>
        /// Alias under which GenerateKey stores the key and InitializeCipher looks it up again;
        /// both must use the same name.
        /// </summary>
        private static readonly string KEY_NAME = "com.xamarin.android.sample.fingerprint_authentication_key";

        /// <summary>
        /// Gets or sets a value indicating whether is define pin position events.
        /// It is used to avoid initialize the pin position events more than once.
        /// </summary>
        private bool IsDefinePinPositionEvents { get; set; }

        #region Components
        /// <summary>
        /// The sub number label.
        /// </summary>
        private TextView _subscriberIDQA;

        /// <summary>
        /// The text view for the PIN message.
        /// </summary>
        private TextView _textViewPin;

        /// <summary>
        /// The edit textView for PIN 1.
        /// </summary>
        private EditText _editTextPin1;

        /// <summary>
        /// The edit textView for PIN 2.
        /// </summary>
        private EditText _editTextPin2;

        /// <summary>
        /// The edit textView for PIN 3.
        /// </summary>
        private EditText _editTextPin3;

        /// <summary>
        /// The edit textView for PIN 4.
        /// </summary>
        private EditText _editTextPin4;

        /// <summary>
        /// The register button.
        /// </summary>
        private Button _buttonRegister;

        /// <summary>
        /// The languages button.
        /// </summary>
        private Button _buttonLanguages;

        /// <summary>
        /// The button to set focus on the pin.
        /// </summary>
        private Button _buttonFocusPin;

        /// <summary>
        /// The layout for the pin.
        /// </summary>
        private RelativeLayout _relativeLayoutPin;
        #endregion
        
        /// <summary>
        /// The password builder helper.
        /// Inits the password position handle: Like handle the PinHandleEvents.
        /// </summary>
        private PasswordBuilderHelper _passwordBuilderHelper;

        #region FingerPrint Reader Logic
        /// <summary>
        /// Fingerprint state shared between the UpdateViewEvent handler, OnResume and OnStop; they
        /// stay null until that handler has run with fingerprint reading enabled.
        /// </summary>
        private KeyStore _keyStore;
        private KeyGenerator _keyGenerator;
        private Cipher _cipher;
        private FingerprintManager.CryptoObject _cryptoObject;
        private FingerprintHandler _fingerprintHandler;
        private FingerprintManager _fingerprintManager;
        #endregion

        /// <summary>
        /// Called when the view is loaded, intializes the ViewModel.
        /// </summary>
        /// <param name="bundle">Bundle for the page intent.</param>
        protected override void OnCreate(Bundle bundle)
        {
            // The layout is set before base.OnCreate so that the view lookups that follow can find
            // their views.
            SetContentView(Resource.Layout.activity_login);

            // The handler is attached before base.OnCreate runs. Each time the event is raised it
            // builds a new dialog, handler and crypto object, and does nothing at all when the
            // view model reports that fingerprints cannot be read.
            ViewModel.UpdateViewEvent += () =>
            {
                if (!ViewModel.CanReadFingerprint)
                    return;

                // Backing out of the dialog stops the running fingerprint authentication; the null
                // check covers a back press before the handler exists.
                Action onBackPressedAction = ()=>
                {
                    _fingerprintHandler?.CancelAuthentication();
                };

                var fingerprintAlertDialog = new FingerprintAlertDialog(this, onBackPressedAction);
                // Keeps the activity from finishing when the user touches outside its window while
                // the dialog is up.
                this.SetFinishOnTouchOutside(false);
                fingerprintAlertDialog.Show();

                // The view model can close the dialog itself after too many failed fingerprint
                // attempts.
                ViewModel.OnFingerprintTooManyAttempts += fingerprintAlertDialog.Dismiss;

                GenerateKey();
                // When the cipher cannot be initialized, no authentication is started, although
                // the dialog has already been shown.
                if (! InitializeCipher())
                    return;
                
                // The cipher is wrapped in a CryptoObject so authentication is tied to the key
                // that needs user authentication.
                _cryptoObject = new FingerprintManager.CryptoObject(_cipher);
                _fingerprintHandler = new FingerprintHandler(this, ViewModel, fingerprintAlertDialog);
                _fingerprintManager = GetSystemService(Android.Content.Context.FingerprintService) as FingerprintManager;

                _fingerprintHandler.StartAuth(_fingerprintManager, _cryptoObject);
            };

            base.OnCreate(bundle);
        }

        /// <summary>
        /// The helper is created in OnStart rather than OnCreate, after DefineViewComponents has
        /// found the edit texts. The flag keeps it from being built again on every restart of the
        /// same activity instance.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            if (this.IsDefinePinPositionEvents)
                return;

            this.DefinePinPositionEvents();

            this.IsDefinePinPositionEvents = true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Restarts authentication when returning to the screen, since OnStop cancels it. The
            // manager is fetched again if it is missing; nothing starts if no handler was ever
            // created.
            if (!ViewModel.CanReadFingerprint)
                return;

            if (_fingerprintManager == null)
                _fingerprintManager = GetSystemService(Android.Content.Context.FingerprintService) as FingerprintManager;

            _fingerprintHandler?.StartAuth(_fingerprintManager, _cryptoObject);
        }

        protected override void OnStop()
        {
            // Cancels scanning while the activity is not visible.
            if (ViewModel.CanReadFingerprint)
                _fingerprintHandler?.CancelAuthentication();

            base.OnStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Runs after base.OnDestroy, using the first PIN field to close the soft keyboard.
            HideKeyboardForEditText(this, _editTextPin1);
        }

        /// <summary>
        /// Defines the activity view components
        /// </summary>
        public override void DefineViewComponents()
        {
            _subscriberIDQA = FindViewById<TextView>(Resource.Id.subscriberIDQA);
            _textViewPin = FindViewById<TextView>(Resource.Id.textViewPin);
            _editTextPin1 = FindViewById<EditText>(Resource.Id.editTextPin1);
            _editTextPin2 = FindViewById<EditText>(Resource.Id.editTextPin2);
            _editTextPin3 = FindViewById<EditText>(Resource.Id.editTextPin3);
            _editTextPin4 = FindViewById<EditText>(Resource.Id.editTextPin4);
            _buttonRegister = FindViewById<Button>(Resource.Id.buttonSubscription);
            _buttonLanguages = FindViewById<Button>(Resource.Id.buttonLanguages);
            _relativeLayoutPin = FindViewById<RelativeLayout>(Resource.Id.relativeLayoutPin);
            _buttonFocusPin = FindViewById<Button>(Resource.Id.buttonFocusPin);
        }
       
        /// <summary>
        /// Updates the view content.
        /// </summary>
        public override void UpdateContent()
        {
            // Relies on the ordering of EnvironmentType: every environment below Production shows
            // the account number label.
            if (Environment.Type < EnvironmentType.Production)
            {
                _subscriberIDQA.Bind(ViewModel.AccNumber);
                _subscriberIDQA.Visibility = Android.Views.ViewStates.Visible;
            }

            _textViewPin.Bind(ViewModel.PinComponent.Title);

            // When the device can run root commands, an alert is shown with two localized buttons.
            if (EvreTor.Instance.DeviceService.CanRunRootCommands())
            {
                Action positiveCallback = () =>
                {
                    // Accepting stores HideRootAlert as true in the default shared preferences.
                    PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context as TalbeRaApplication).Edit().PutBoolean("HideRootAlert", true).Commit();
                };

                // Declining navigates through the navigation service to the ads screen.
                Action negativeCallback = TalbeRaApplication.Instance._NavigationService.GoToAds;

                var alertMessage = this.ViewModel.LanguageService[LanguageConstants.Controls.Ecra_Message_MensagemRootJailBreak];
                var btnPositive = this.ViewModel.LanguageService[LanguageConstants.Controls.ButtonPositive];
                var btnNegative = this.ViewModel.LanguageService[LanguageConstants.Controls.ButtonNegative];

                TalbeRaApplication.Instance.ShowRootAlert("", alertMessage, btnNegative, negativeCallback, btnPositive, positiveCallback);
            }
        }
        
        /// <summary>
        /// Binds the view button clicks.
        /// </summary>
        public override void BindClicks()
        {
            _buttonRegister.Bind(ViewModel.SubscriptionButton);
            _buttonLanguages.Bind(ViewModel.LanguagesButton);
            // Tapping the focus button empties all PIN positions, moves focus back to the first
            // one and forces the soft keyboard open on it.
            _buttonFocusPin.Click += (s, a) => {
                this._passwordBuilderHelper.ClearInputAndSetFocusOnFirstPosition();

                Window.SetSoftInputMode(SoftInput.StateVisible);
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.ShowSoftInput(_editTextPin1, ShowFlags.Forced);
            };
        }

        /// <summary>
        /// Validates if the user is leaving the current page.
        /// </summary>
        /// <param name="item">Menu item.</param>
        /// <returns>True if the user can leave, False otherwise.</returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The action bar home or up button acts like the back button, after closing the
            // keyboard.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                HideKeyboardForEditText(this, _editTextPin1);

                this.OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Performs the login authentication.
        /// </summary>
        private async Task PerformLogin()
        {
            // The digits are copied from the views into the view model before the login call,
            // which reads them from there.
            ViewModel.PinComponent.Pin1.InputValue = _editTextPin1.Text;
            ViewModel.PinComponent.Pin2.InputValue = _editTextPin2.Text;
            ViewModel.PinComponent.Pin3.InputValue = _editTextPin3.Text;
            ViewModel.PinComponent.Pin4.InputValue = _editTextPin4.Text;

            HideKeyboardForEditText(this, _editTextPin1);
            HideKeyboardForEditText(this, _editTextPin2);
            HideKeyboardForEditText(this, _editTextPin3);
            HideKeyboardForEditText(this, _editTextPin4);

            // The inputs are cleared only after the awaited login returns, so the next attempt
            // starts from empty positions; an exception from the login skips the clearing.
            await ViewModel.PerformLogin();

            this._passwordBuilderHelper.ClearInputs();
        }

        /// <summary>
        /// Defines the PIN positions like the keyboard.
        /// </summary>
        private void DefinePinPositionEvents()
        {
            EditText[] editTexts = { _editTextPin1, _editTextPin2, _editTextPin3, _editTextPin4 };

            // The helper is kept in a field because the focus button and PerformLogin call it
            // later. The last argument is false here, not the device-width flag used by the
            // challenge screens.
            this._passwordBuilderHelper = new PasswordBuilderHelper(editTexts, this, _relativeLayoutPin, async () =>
            {
                await this.PerformLogin();
            }, false);
        }

        /// <summary>
        /// Generate the key for the fingerprint.
        /// </summary>
        protected void GenerateKey()
        {
            // A failed keystore lookup is only logged, leaving _keyStore as it was.
            try
            {
                // Obtain a reference to the Keystore using the standard Android keystore container identifier
                _keyStore = KeyStore.GetInstance("AndroidKeyStore");
            }
            catch (System.Exception ex) {
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }

            // Generate the key
            try
            {
                // A failed generator lookup is ignored silently. If either lookup failed on the
                // first run, the field is null, and the following block throws an exception that
                // is not in its list, so the catch absorbs it.
                _keyGenerator = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, "AndroidKeyStore");
            }
            catch (System.Exception)
            {
            }

            try
            {
                _keyStore.Load(null);
                // Builds a 'AndroidKeyStore' AES key for encryption and decryption with CBC and
                // PKCS7 padding, usable only after the user has authenticated.
                _keyGenerator.Init(new KeyGenParameterSpec.Builder(KEY_NAME,
                        KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                        .SetBlockModes(KeyProperties.BlockModeCbc)
                        .SetUserAuthenticationRequired(true)
                        .SetEncryptionPaddings(KeyProperties.EncryptionPaddingPkcs7)
                        .Build());
                // A new key is generated under KEY_NAME on every call, so each fingerprint prompt
                // uses a freshly created key.
                _keyGenerator.GenerateKey();
            }
            catch (System.Exception e)
            {
                // Only these four Java exception types are turned into a RuntimeException; any
                // other failure is dropped and the method returns normally.
                if (e is Java.Security.NoSuchAlgorithmException ||
                    e is Java.Security.InvalidAlgorithmParameterException
                    || e is Java.Security.Cert.CertificateException
                    || e is Java.IO.IOException)
                {
                    throw new Java.Lang.RuntimeException();
                }
            }
        }

        /// <summary>
        /// Initialize the cipher.
        /// </summary>
        /// <returns>True if sucessfull, false otherwise.</returns>
        public bool InitializeCipher()
        {
            try
            {
                // With the KeyProperties constants the transformation reads
                // "AES/CBC/PKCS7Padding", matching the modes used when generating the key.
                _cipher = Cipher.GetInstance(KeyProperties.KeyAlgorithmAes + "/" + KeyProperties.BlockModeCbc + "/" + KeyProperties.EncryptionPaddingPkcs7);
            }
            catch (System.Exception e)
            {
                // Other failures leave _cipher unchanged, and the next block then works with that
                // value.
                if (e is Java.Security.NoSuchAlgorithmException ||
                        e is Javax.Crypto.NoSuchPaddingException)
                {
                    throw new Java.Lang.RuntimeException("Failed to get Cipher");
                }
            }

            try
            {
                _keyStore.Load(null);
                // Fetches the key generated by GenerateKey; the keystore is loaded first so the
                // lookup sees its stored entries.
                IKey key = _keyStore.GetKey(KEY_NAME, null);

                // Initialization for encryption is the step that checks whether the key can still
                // be used.
                _cipher.Init(CipherMode.EncryptMode, key);
                //Return true if the cipher has been initialized successfully
                return true;
            }
            catch (KeyPermanentlyInvalidatedException)
            {
                //Return false if cipher initialization failed
                return false;
            }
            catch (System.Exception e)
            {
                // The listed keystore and key exceptions become a RuntimeException with a message;
                // any other failure gives false, like the invalidated-key case above.
                if (e is Java.Security.KeyStoreException ||
                 e is CertificateException ||
                 e is UnrecoverableKeyException ||
                 e is IOException ||
                 e is NoSuchAlgorithmException ||
                 e is InvalidKeyException)
                {
                    throw new Java.Lang.RuntimeException("Failed to init Cipher");
                }
                return false;
            }
        }
    }
}
