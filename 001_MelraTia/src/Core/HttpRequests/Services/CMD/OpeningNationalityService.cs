/*
 * Fetches whether the customer declared another nationality for the account opening, or a mock
 * saying not, after a one-second wait in the Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningNationalityService : ApiClient
    {
        public static async Task<GetOpeningNationalityResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                // The mock sets only HasAnotherNationality, to false.
                return new GetOpeningNationalityResult
                {
                    HasAnotherNationality = false,
                };
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningNationalityResult>("customer/open/nationality/", true).ConfigureAwait(false);

            // A null or non-IsOk response yields default.
            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
