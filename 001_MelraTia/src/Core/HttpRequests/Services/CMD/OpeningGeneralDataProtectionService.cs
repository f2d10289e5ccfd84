/*
 * Fetches the customer's communication consent flags for the account opening from
 * customer/open/general_data_protection, or both flags set to true after a one-second wait in the
 * Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningGeneralDataProtectionService : ApiClient
    {
        public static async Task<GetOpeningGeneralDataProtectionResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                return new GetOpeningGeneralDataProtectionResult
                {
                    CommunicationFromCA = true,
                    CommunicationFromTP = true
                };
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningGeneralDataProtectionResult>("customer/open/general_data_protection/", true).ConfigureAwait(false);

            // Returns default on a null or non-IsOk response, so callers must check for default
            // before reading the flags.
            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
