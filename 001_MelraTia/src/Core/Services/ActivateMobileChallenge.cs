/*
 * Activates a mobile subscription in two rounds through BaseServiceWithChallenge. In the first
 * round Input2 is null and the method is called plainly. If the server answers with a challenge
 * method, the three challenge positions go back to the caller; any other answer counts as success.
 * In the second round Input2 carries the three challenge values, which are sent as mobile
 * credentials. After that call returns, the subscription becomes current and the SMS, PIN and
 * device id are stored in Vault. Both rounds first set the session header and encryption info on
 * CAOnlineSession.Current, and _ValidateInputs checks the SMS, the PIN and the challenge fields.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.Core.Utils;
using MelraTia.App;

namespace MelraTia.Core.Services
{
    public class ActivateMobileChallenge : BaseServiceWithChallenge
    {
        /// <summary>
        /// Input1 is expected to be ActivateMobileData, and Input2, when present, ChallengeData.
        /// </summary>
        public override void _ValidateInputs()
        {
            //Validate all mandatory fields
            var activateMobileData = Input1 as ActivateMobileData;

            //SMS
            if (activateMobileData.SMS.Length < 8)
            {
                // Reached when the SMS code has fewer than 8 characters; codes of 8 or more pass
                // this check.
                throw new ValidationException("O código sms deve ter tamanho 8");
            }

            //Pin
            if (activateMobileData.PIN.Length < 4)
            {
                // Reached when the PIN has fewer than 4 characters.
                throw new ValidationException("O pin deve ser preenchido");
            }

            //Challenge
            if (Input2 != null)
            {
                // If Input2 is some other type, challengeData is null, both checks below are
                // skipped and validation passes.
                var challengeData = Input2 as ChallengeData;
                // When the server marked the challenge as not required, the three values are not
                // checked at all.
                if (challengeData != null && challengeData.NotRequired)
                    return;

                if (challengeData != null && (string.IsNullOrEmpty(challengeData.Value1) ||
                    string.IsNullOrEmpty(challengeData.Value2) ||
                    string.IsNullOrEmpty(challengeData.Value3)))
                {
                    // All three values must be non-empty; the message comes from the language
                    // service, with the inline text as fallback.
                    throw new ValidationException(EvreTor.Instance.LanguageService["Ecra_Message_AutenticacaoNaoPreenchida", "!Por favor preencha os três campos da autenticação!"]);
                }
            }
        }

        public override async Task<OutputData> _Invoke()
        {
            var activateMobileMethod = new CAActivateMobileMethod();
            var input = activateMobileMethod.Input as ActivateMobileMobileInput;
            var amdInput = Input1 as ActivateMobileData;

            input.Input.SubscriptionId = amdInput.SubscriptionId;
            // The UID is derived from DeviceId by Helper, while the raw DeviceId is also sent
            // inside DeviceInfo below.
            string representantDeviceUid = Helper.GetDeviceUID(amdInput.DeviceId);

            input.Input.DeviceUID = representantDeviceUid;

            // Brand joins the device brand and the store with a pipe, so brand "X" and store "Y"
            // give "X|Y".
            input.Input.DeviceInfo = new meltania.Proxies.DeviceInfo()
            {
                DeviceId = amdInput.DeviceId,
                Brand = string.Format("{0}|{1}", Environment.DeviceInfo.GetDeviceInfo().Brand, Environment.GetDeviceStore()),
                Model = Environment.DeviceInfo.GetDeviceInfo().Model,
                SoftwareVersion = Environment.DeviceInfo.GetDeviceInfo().SoftwareVersion,
                OperatingSystem = Environment.DeviceInfo.GetDeviceInfo().OperatingSystem,
                LanguageVersion = Environment.DeviceInfo.GetDeviceInfo().LanguageVersion
            };

            // The header is set before either call below, so both rounds carry the subscription
            // and device ids.
            CAOnlineSession.Current.SetSessionHeaderInfo(amdInput.SubscriptionId, amdInput.DeviceId);

            //Set correct credentials to Session Manager
            byte[] representantHashSms = meltania.Utils.EncryptionProvider.CreateSHA1(amdInput.SMS);
            // The PIN and the SHA-1 hash of the SMS computed on the line above are given to the
            // session before the method is called; the third argument is null.
            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(amdInput.PIN, representantHashSms, null);

            if (Input2 != null)
            {
                input.Input.MobileCredentials = new MobileCredentials()
                {
                    Value1 = (Input2 as ChallengeData).Value1,
                    Value2 = (Input2 as ChallengeData).Value2,
                    Value3 = (Input2 as ChallengeData).Value3
                };
                // Second round: the answers travel with the request. The subscription is made
                // current and saved to Vault only if this call returns without throwing.
                await CallMethodWithChallenge(activateMobileMethod);

                //There is Mobile Subscription!
                EvreTor.Instance.CurrentSubscription = amdInput.SubscriptionId;
                //Save session values to Vault
                await Vault.AddSubscriptionAsync(amdInput.SubscriptionId, amdInput.SMS, amdInput.PIN, amdInput.DeviceId);

                return new SucessData();
            }
            else
            {
                // First round: no credentials are attached, so the server may reply with a
                // challenge.
                var result = await CallMethod(activateMobileMethod);

                // A challenge method in reply means the user must answer three positions, and the
                // caller then comes back with ChallengeData in Input2.
                if (result != null && result is AlriToChallengeMethod)
                {
                    var ocm = result as AlriToChallengeMethod;

                    var challengePositions = new ChallengePositionsData()
                    {
                        NotRequired = (ocm.Output as GetMobileChallengeOutput).MobileChallenge.NotRequired,
                        Position1 = (ocm.Output as GetMobileChallengeOutput).MobileChallenge.Position1,
                        Position2 = (ocm.Output as GetMobileChallengeOutput).MobileChallenge.Position2,
                        Position3 = (ocm.Output as GetMobileChallengeOutput).MobileChallenge.Position3
                    };

                    return challengePositions;
                }
                else
                {
                    // Any other reply, including null, is treated as success, but nothing is
                    // stored in Vault on this path.
                    return new SucessData();
                }
            }
        }
    }
}
