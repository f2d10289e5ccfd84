/*
 * Opens an account in two PUT steps that share the static _challengesResult. The request overload
 * sends the opening data and stores the returned challenges, and the string overload then fills
 * the SMS token into them and sends them back. The request overload must run first. In the Test
 * environment both overloads return fixed data without making a request.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.Auth;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.Results;
using Newtonsoft.Json;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpenClientAccountMobileService : ApiClient
    {
        #region Initial PUT request

        private static ChallengesResult _challengesResult;

        public static async Task<ChallengesResult> Invoke(OpenClientAccountMobileRequest input)
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                _challengesResult = new ChallengesResult
                {
                    ChallengeList = new[]
                    {
                        new ChallengeList
                        {
                            Type = 3,
                            Value = ""
                        }
                    },
                    TokenId = "2"
                };

              return _challengesResult;
            }

            var result = await BaseCmdACService.PutAsync<OpenClientAccountMobileRequest, ChallengesResult>(input, "customer/open/mobile", true).ConfigureAwait(false);

            // The challenge data is kept only when the response reports IsNotAcceptable. Any other
            // outcome, including IsOk, resets the field to default, and a later token call then
            // returns default.
            _challengesResult = result != null && result.IsNotAcceptable ? result.Data : default;

            return _challengesResult;
        }

        #endregion

        #region SMS token Put request

        public static async Task<OpenClientAccountMobileResult> Invoke(string smsToken)
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                return new OpenClientAccountMobileResult
                {
                    ErrorCode = "OK"
                };
            }

            // Without a challenge list from the first step there is nothing to answer, so the
            // method returns default and sends no request.
            if (_challengesResult?.ChallengeList == null || _challengesResult.ChallengeList.Length == 0)
            {
                return default;
            }

            for (var i = 0; i < _challengesResult.ChallengeList.Length; i++)
            {

                // Every challenge whose Type is 3 receives the token, and other challenges keep
                // their values. The stored object is changed in place before the whole
                // ChallengesResult, TokenId included, is serialized.
                if (_challengesResult.ChallengeList[i].Type == 3)
                {
                    _challengesResult.ChallengeList[i].Value = smsToken;
                }
            }


            var encodedChallenge =  JsonConvert.SerializeObject(_challengesResult);

            var result = await BaseCmdACService.PutAsyncFor<OpenClientAccountMobileResult>(encodedChallenge).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;

        }

        #endregion
    }
}
