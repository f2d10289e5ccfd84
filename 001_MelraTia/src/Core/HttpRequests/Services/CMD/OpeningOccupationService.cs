/*
 * Fetches the occupation recorded for the account opening from customer/open/occupation, or a
 * fixed id and name after a one-second wait in the Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningOccupationService : ApiClient
    {
        public static async Task<GetOpeningOccupationResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                // This mock OccupationId is not one of the ids in the OccupationsService mock
                // list, so looking it up in that list finds nothing.
                return new GetOpeningOccupationResult
                {
                    OccupationId = 5512,
                    OccupationName = "Programador De Informática"
                };
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningOccupationResult>("customer/open/occupation/", true).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
