/*
 * Runs the shared setup that view models deriving from this class perform when their view appears.
 * It makes sure an RSA key pair exists, fetches the PIN from the server encrypted with the public
 * key when none is stored, and decrypts it with the private key. It then starts the SDK with that
 * PIN. If the first start fails, a reactivation service call returns card data that feeds a
 * registration call, and the start is tried again. Only a started SDK reaches the subclass's
 * GetData. The PIN, both keys and the started flag live on the EvreTor singleton, so they outlast
 * any single view model.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using meltania.Proxies;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Input.ValmeLix;
using MelraTia.Core.Language;
using MelraTia.Core.Models;
using MelraTia.Core.Output.ValmeLix;
using MelraTia.Core.Services.ValmeLix;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using AlriTo.Core.Data;
using DorroVan;

namespace MelraTia.Core.ViewModels.ValmeLix
{
    public abstract class BaseValmeLixViewModel : CABaseViewModel
    {
        /// <summary>
        /// Backing field for I3DSecure; every SDK call here goes through it, so it has to be set
        /// before InitValmeLix runs.
        /// </summary>
        I3DSecure _i3DSecure;

        /// <summary>
        /// Filled only from the reactivation response and read by RegisterValmeLix; it stays null
        /// until that response arrives.
        /// </summary>
        protected ValmeLixNotificationData _notificationData;
        /// <summary>
        /// Set after the first registration attempt. A second start failure in InitValmeLix then
        /// shows an error instead of reactivating again, which stops the start, reactivate and
        /// register cycle from repeating.
        /// </summary>
        bool _hasTriedRegister = false;

        public I3DSecure I3DSecure
        {
            get => _i3DSecure;
            // Write-once: the first non-null value assigned is kept and later assignments are
            // ignored.
            set => _i3DSecure = _i3DSecure == null ? value : _i3DSecure;
        }

        /// <summary>
        /// Reads and writes go straight to the EvreTor singleton, so the decrypted PIN is shared
        /// with other instances; an empty value makes ViewWillAppear request it again.
        /// </summary>
        protected string _pinValmeLix
        {
            get => EvreTor.Instance.ValmeLixPin;
            set => EvreTor.Instance.ValmeLixPin = value;
        }
        /// <summary>
        /// Public key as XML; an empty value tells ViewWillAppear that no key pair exists yet.
        /// </summary>
        string _publicKeyString
        {
            get => EvreTor.Instance.ValmeLixPublicKey;
            set => EvreTor.Instance.ValmeLixPublicKey = value;
        }
        /// <summary>
        /// Full key pair XML including the private parameters, which GetDecryptedPin needs to
        /// decrypt the PIN.
        /// </summary>
        string _keyPairString
        {
            get => EvreTor.Instance.ValmeLixPrivateKey;
            set => EvreTor.Instance.ValmeLixPrivateKey = value;
        }

        public BaseValmeLixViewModel() { }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // The progress shown here stays up through the key, PIN and start chain; the branches
            // that end the chain hide it.
            ShowProgress(string.Empty);

            // The key pair has to exist before the PIN request, because that request sends the
            // public key the server encrypts the PIN with.
            if (string.IsNullOrEmpty(_publicKeyString))
                GenerateCryptKeyPair();

            // With a stored PIN the round trip is skipped and the SDK starts at once; otherwise
            // the start waits for the encrypted PIN in CallWebServiceSucceed.
            if (string.IsNullOrEmpty(_pinValmeLix))
            {
                EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.GetValmeLixSecure, AnalyticsScreenName);

                CallWebService(async () => await ServiceManager.Current.Invoke<GetValmeLixSecure>(
                    new GetValmeLixSecureInputData
                    {
                        PublicKey = _publicKeyString
                    }));
            }
            else
                InitValmeLix();
        }

        /// <summary>
        /// The PIN response and the reactivation response each continue the setup chain and return
        /// early with progress still visible; any other output goes to the base handler, and
        /// progress is hidden afterwards.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is GetValmeLixSecureOutputData)
            {
                // The PIN is stored before InitValmeLix runs because the SDK start call reads it.
                _pinValmeLix = GetDecryptedPin((output as GetValmeLixSecureOutputData).Secure);
                InitValmeLix();
                return;
            }
            if (output is ReactivarMobile3DSOutputData)
            {
                // An empty card list or missing fields leave _notificationData unset or partly
                // filled; RegisterValmeLix then shows the general error.
                try
                {
                    var data = (output as ReactivarMobile3DSOutputData).CardsMobile3DS[0];

                    _notificationData = new ValmeLixNotificationData()
                    {
                        CardNumber = data.CardNumber,
                        IDEOPR = data.ServiceOperationCode,
                        MobilePrefix = data.MobilePhonePrefix,
                        MobileNumber = data.MobilePhone,
                        CODACT = data.SDKActivationCode,
                        IDSERV = data.ServiceId
                    };
                }
                catch (Exception){}

                RegisterValmeLix();
                return;
            }
            base.CallWebServiceSucceed(output);

            HideProgress();
        }

        /// <summary>
        /// Registers the device with the SDK, using the phone and activation data from the
        /// reactivation response plus the stored PIN, then tries the start again; that retried
        /// start decides whether setup continues.
        /// </summary>
        async Task RegisterValmeLix()
        {
            // CardNumber and IDEOPR are not required here; only the four values passed to the SDK
            // are checked.
            if (_notificationData == null
                || string.IsNullOrEmpty(_notificationData.MobilePrefix)
                || string.IsNullOrEmpty(_notificationData.MobileNumber)
                || string.IsNullOrEmpty(_notificationData.CODACT)
                || string.IsNullOrEmpty(_notificationData.IDSERV))
            {
                ShowError();
                HideProgress();
                return;
            }

            EvreTor.Instance.AnalyticsService.SdkCalled(AnalyticsEvents.BelraTorName, AnalyticsEvents.BelraTorRegister, AnalyticsScreenName);
            BelraTorStatus result = await I3DSecure.RegisterBelraTor(_notificationData.MobilePrefix,
                                                                        _notificationData.MobileNumber,
                                                                        _pinValmeLix,
                                                                        _notificationData.CODACT,
                                                                        _notificationData.IDSERV);
            _hasTriedRegister = true;

            InitValmeLix();
        }

        /// <summary>
        /// Both failure overloads hide progress after the base handling, which ends the chain
        /// started in ViewWillAppear.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            HideProgress();
        }

        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);
            HideProgress();
        }

        /// <summary>
        /// The response to this call is handled in CallWebServiceSucceed, which builds
        /// _notificationData from the first card and then registers.
        /// </summary>
        async Task ReactivarMobile3DS()
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.ValmeLixReactivarMobile3DS, AnalyticsScreenName);
            await CallWebService(async () => await ServiceManager.Current.Invoke<ReactivarMobile3DS>(
                                                            new ReactivarMobile3DSInputData()));
        }

        /// <summary>
        /// A failed first start triggers reactivation, whose response leads to RegisterValmeLix and
        /// back here, so this runs at most twice per appearance.
        /// </summary>
        async Task InitValmeLix()
        {
            if (!EvreTor.Instance.HasInitBelraTor)
            {
                EvreTor.Instance.AnalyticsService.SdkCalled(AnalyticsEvents.BelraTorName, AnalyticsEvents.BelraTorInit, AnalyticsScreenName);
                BelraTorStatus initResult = await I3DSecure.InitBelraTor(_pinValmeLix);
                // CONTACTLESS_CONFIG_ERROR counts as a successful start, so the flag is set and
                // GetData runs.
                switch (initResult)
                {
                    case BelraTorStatus.SUCCESS:
                    case BelraTorStatus.CONTACTLESS_CONFIG_ERROR:
                        EvreTor.Instance.HasInitBelraTor = true;
                        break;
                    default:
                        // On the first failure reactivation takes over, and this call ends without
                        // GetData because the flag is still false. After a registration attempt,
                        // the failure is reported with the subclass's back action instead.
                        if (_hasTriedRegister)
                        {
                            VerifySDKError(initResult, GetBackAction());
                            HideProgress();
                            return;
                        }
                        else
                        {
                            ReactivarMobile3DS();
                        }
                        break;
                }
                    
            }

            // This is checked again rather than placed in an else, so a start that just succeeded
            // carries on to GetData; the singleton flag also lets later views skip the start.
            if (EvreTor.Instance.HasInitBelraTor)
                await GetData();
        }

        /// <summary>
        /// Subclasses load their screen data here; it runs only after the SDK has been started.
        /// </summary>
        protected abstract Task GetData();

        protected virtual void ShowError(string message = "", Action action = null)
        {
            // An empty message falls back to the general error text; the alert uses the localized
            // neutral button label and is given the action.
            string messageToShow = string.IsNullOrEmpty(message) ? LanguageService["Ecra_Message_GENERAL_EXCEPTION2", string.Empty, TextResource.MESSAGE] : message;
            string btnText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            AlertsService.ShowAlert(string.Empty, messageToShow, btnText, action, true);
        }

        /// <summary>
        /// Creates a 2048-bit RSA pair and stores it as XML. The public part is sent to the server,
        /// and the full pair is kept to decrypt the reply.
        /// </summary>
        protected void GenerateCryptKeyPair()
        {
            RSACryptoServiceProvider keyPairProvider = new RSACryptoServiceProvider(2048);
            _keyPairString = keyPairProvider.ToXmlString(true);
            _publicKeyString = keyPairProvider.ToXmlString(false);
        }

        /// <summary>
        /// Rebuilds a provider from the stored XML and decrypts with PKCS#1 v1.5 padding (OAEP
        /// off). It reads the bytes as UTF-16 little-endian text, so the PIN is only correct if it
        /// was encrypted in that encoding.
        /// </summary>
        protected string GetDecryptedPin(byte[] encryptedText)
        {
            RSACryptoServiceProvider privateProvider = new RSACryptoServiceProvider(2048);
            privateProvider.FromXmlString(_keyPairString);

            byte[] pinBytes = Decrypt(encryptedText, privateProvider.ExportParameters(true), false);

            UnicodeEncoding UE = new UnicodeEncoding();
            return UE.GetString(pinBytes);
        }

        /// <summary>
        /// Imports the given parameters into a fresh provider that is disposed after use; a
        /// CryptographicException shows the general error and returns null to the caller.
        /// </summary>
        protected byte[] Decrypt(byte[] Data, RSAParameters RSAKey, bool DoOAEPPadding)
        {
            try
            {
                byte[] decryptedData;

                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {

                    RSA.ImportParameters(RSAKey);

                    decryptedData = RSA.Decrypt(Data, DoOAEPPadding);
                }

                return decryptedData;
            }
            catch (CryptographicException)
            {
                ShowError();
                return null;
            }
        }

        protected void VerifySDKError(BelraTorStatus result, Action action = null)
        {
            // Production shows only the general message; other environments add the SDK status to
            // the text.
            if (AlriTo.Core.Utils.Environment.Type == AlriTo.Core.Utils.EnvironmentType.PRODUCTION)
                ShowError(string.Empty, action);
            else
                ShowError($"Erro no SDK do ValmeLix {result}", action);
        }

        /// <summary>
        /// Null means the base error alert gets no follow-up action; subclasses return a navigation
        /// callback.
        /// </summary>
        protected virtual Action GetBackAction() => null;

        /// <summary>
        /// CONTACTLESS_CONFIG_ERROR is accepted as success, matching how InitValmeLix treats it.
        /// </summary>
        protected bool CheckSDKSuccess(BelraTorStatus sdkStatus)
            => sdkStatus == BelraTorStatus.SUCCESS || sdkStatus == BelraTorStatus.CONTACTLESS_CONFIG_ERROR;
    }
}
