/*
 * Fetches the civil status recorded for the account opening from customer/open/civil_status, or a
 * fixed status after a one-second wait in the Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningCivilStatusService : ApiClient
    {

        public static async Task<GetOpeningCivilStatusResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                return new GetOpeningCivilStatusResult
                {
                    Status = "SOLTEIRO(A)"
                };
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningCivilStatusResult>("customer/open/civil_status/", true).ConfigureAwait(false);

            // Status arrives as text; a null or non-IsOk response yields default instead.
            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
