/*
 * Opens a new online session after first invalidating the current one. A missing SMS token and
 * device id are filled in from Vault. The subscription, fingerprint, device details, IP and user
 * agent are sent to the start-session method, and the returned ids are then stored in EvreTor and
 * CAOnlineSession. Encryption info is set twice: before the call from a SHA-1 of the device UID,
 * and after it from the decoded session id. The order of these steps is therefore fixed.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using meltania.Utils;
using MelraTia.App;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class StartSession : BaseService
    {
        public async override Task<OutputData> _Invoke()
        {
            CAOnlineSession.Current.Invalidate();

            SessionCredentialsData credentials = Input1 as SessionCredentialsData;

            string subscriptionId = credentials.SubscriptionID;

            // A HashSMS supplied by the caller is kept. Only a null one is read from Vault for
            // this subscription.
            if (credentials.HashSMS == null)
            {
                credentials.HashSMS = await Vault.GetSmsTokenBytesAsync(subscriptionId);
            }
      
            string deviceId = CAOnlineSession.Current.DeviceID;

            // "000000-00000" is handled like an empty device id, so both cases fall back to the id
            // read from Vault.
            if (String.IsNullOrEmpty(deviceId) || deviceId == "000000-00000")
            {
                deviceId = await Vault.GetDeviceIdAsync();
            }

            CAStartSessionMobileMethod method = new CAStartSessionMobileMethod();

            StartSessionMobileMobileInput input = method.Input as StartSessionMobileMobileInput;
            input.Input.SubscriptionId = subscriptionId;
            input.Input.OverrideExisting = true;

            AlriTo.Core.Utils.DeviceInfo deviceInfo = AlriTo.Core.Utils.Environment.DeviceInfo.GetDeviceInfo();
            input.Input.FingerPrint = deviceInfo.UniqueID;
            // Brand joins the device brand and the store with '|', so brand "X" and store "Y" give
            // "X|Y". SoftwareVersion is taken from a freshly built DeviceInfo, not from
            // deviceInfo.
            input.Input.DeviceInfo =
                new meltania.Proxies.DeviceInfo
                {
                    DeviceId = deviceId,
                    Brand = String.Format("{0}|{1}", deviceInfo.Brand, AlriTo.Core.Utils.Environment.GetDeviceStore()),
                    Model = deviceInfo.Model,
                    SoftwareVersion = new meltania.Proxies.DeviceInfo().SoftwareVersion,
                    OperatingSystem = deviceInfo.OperatingSystem,
                    LanguageVersion = deviceInfo.LanguageVersion,

                };

            input.Input.OriginatingIP = Helpers.GetExternalIPAddress();
            input.Input.UserAgent = Helpers.GetUserAgent();
            // The header info and the first encryption key, a SHA-1 of the device UID, are set
            // before CallMethod below sends the request.
            CAOnlineSession.Current.SetSessionHeaderInfo(subscriptionId, deviceId);
            var deviceUid = AlriTo.Core.Utils.Helper.GetDeviceUID(deviceId);
            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(credentials.Pin, credentials.HashSMS, EncryptionProvider.CreateSHA1(deviceUid));

            await CallMethod(method);

            StartSessionMobileOutput startSessionMobileCompaniesOutput = method.Output as StartSessionMobileOutput;

            string representantMobileSessionId = startSessionMobileCompaniesOutput.MobileSessionId;

            EvreTor.Instance.SessionID = startSessionMobileCompaniesOutput.SessionIdEncrypted;
            EvreTor.Instance.UserID = startSessionMobileCompaniesOutput.FrontendGuid.ToString();

            // The session id is decoded from base64. A non-base64 value makes
            // Convert.FromBase64String throw FormatException, by which point SessionID and UserID
            // have already been stored.
            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(credentials.Pin, credentials.HashSMS, Convert.FromBase64String(representantMobileSessionId));

            return new SessionData
            {
                NrOfTransactions = startSessionMobileCompaniesOutput.NrOfTransactions,
                Tags = startSessionMobileCompaniesOutput.Tags,
                ListenAccessEndpoint = startSessionMobileCompaniesOutput.ListenAccessEndpoint,
                MustSignContract = startSessionMobileCompaniesOutput.MustSignContract
            };
        }
    }
}
