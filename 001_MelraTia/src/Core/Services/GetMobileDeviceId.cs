/*
 * Runs a two-step device registration keyed by an 8-character subscription. Called without
 * challenge data, it asks the server for a challenge and returns the three positions the user must
 * answer, or an ErrorData. Called again with ChallengeData in Input2, it sends the three answered
 * values, saves the returned device id through Vault and returns it. Each call first resets the
 * shared online session to this subscription.
 */
using System;
using System.Xml.Serialization;
using meltania.Methods;
using AlriTo.Core.Exceptions;
using DorroVan;
using meltania.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelraTia.Core.Utils;
using MelraTia.App;
using Newtonsoft.Json.Converters;
using AlriTo.Core.Data;
using MelraTia.Core.Output;
using meltania.Proxies;
using AlriTo.Core.Services;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using AlriTo.Core.Framework.Utils;

namespace MelraTia.Core.Services
{
    public class GetMobileDeviceId : BaseServiceWithChallenge
    {
        public override void _ValidateInputs()
        {
            // Only a length of exactly 8 passes. A 7- or 9-character subscription throws a
            // localized validation message.
            if (((GetMobileDeviceIdMobileData)Input1).SubscriptionId.Length != 8)
            {
                throw new ValidationException(
                    EvreTor.Instance.LanguageService[
                        "Message_AutenticacaoNaoPreenchidaInvalidLength",
                        "!A subscrição deve ter tamanho 8!",
                        TextResource.MESSAGE]);

            }

            // Input2 is null on the first step, so only the subscription length is checked there.
            if (Input2 == null)
            {
            }
            else
            {
                ChallengeData chalData = (ChallengeData)Input2;
                // When the challenge is marked as not required, the three values may be left
                // empty.
                if (chalData != null && chalData.NotRequired) return;
                // Otherwise all three values must be non-empty, and a single blank field fails the
                // whole challenge.
                if (string.IsNullOrEmpty(chalData.Value1) || String.IsNullOrEmpty(chalData.Value2) || String.IsNullOrEmpty(chalData.Value3))
                {
                    throw new ValidationException(EvreTor.Instance.LanguageService["Ecra_Message_AutenticacaoNaoPreenchida", "!Por favor preencha os três campos da autenticação!", TextResource.MESSAGE]);
                }
            }
        }

        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            CAGetMobileDeviceIdMethod method = new CAGetMobileDeviceIdMethod();

            var input = (GetMobileDeviceIdMobileInput)method.Input;

            var gmdimdData = (GetMobileDeviceIdMobileData)Input1;
            input.Input.SubscriptionId = gmdimdData.SubscriptionId;

            // The session is invalidated and its header set to the subscription and EmptyDeviceID
            // before either call, so both steps start from fresh session state.
            CAOnlineSession.Current.Invalidate();
            CAOnlineSession.Current.SetSessionHeaderInfo(gmdimdData.SubscriptionId, gmdimdData.EmptyDeviceID);

            // Second step: the challenge answers are present, so the credentials are attached and
            // the call goes through CallMethodWithChallenge.
            if (Input2 != null)
            {
                var input2 = (ChallengeData)Input2;

                input.Input.MobileCredentials = new MobileCredentials() { Value1 = input2.Value1, Value2 = input2.Value2, Value3 = input2.Value3 };
                await CallMethodWithChallenge(method);

                string deviceIdStr = ((GetMobileDeviceIdOutput)method.Output).DeviceId;
                // The hard cast assumes Output is GetMobileDeviceIdOutput. The device id is saved
                // through Vault before it is returned in DeviceIdData.
                await Vault.SetDeviceIdAsync(deviceIdStr);

                var data = new DeviceIdData() { DeviceId = deviceIdStr };
                return data;
            }
            // First step: the result is expected to be a challenge method carrying the positions
            // to ask for.
            var result = await CallMethod(method);
            // Any other result, including null, becomes an ErrorData holding the localized
            // Ecra_Title_SemLigacaoAoBanco text instead of an exception.
            if (result == null || !(result is AlriToChallengeMethod))
            {
                return new ErrorData() {HasError = true, ErrorMessage = EvreTor.Instance.LanguageService["Ecra_Title_SemLigacaoAoBanco", string.Empty, TextResource.ECRAS]};
            }
            var cm = (AlriToChallengeMethod)result;
            var challengePositions = new ChallengePositionsData();
            var output = (GetMobileChallengeOutput)cm.Output;

            // A challenge output without MobileChallenge is reported the same way.
            if (output.MobileChallenge == null)
            {
                return new ErrorData() {HasError = true, ErrorMessage = EvreTor.Instance.LanguageService["Ecra_Title_SemLigacaoAoBanco", string.Empty, TextResource.ECRAS]};
            }
            // NotRequired is passed through and pairs with the early return in _ValidateInputs on
            // the second step.
            challengePositions.NotRequired = output.MobileChallenge.NotRequired;
            challengePositions.Position1 = output.MobileChallenge.Position1;
            challengePositions.Position2 = output.MobileChallenge.Position2;
            challengePositions.Position3 = output.MobileChallenge.Position3;

            return challengePositions;

        }
    }
}
