/*
 * Fetches the birthplace recorded for the account opening from customer/open/birthplace, or
 * returns an inline mock after a one-second wait in the Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningBirthplaceService : ApiClient
    {
        public static async Task<GetOpeningBirthplaceResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                // The mock sets DistrictName to null while DistrictId is filled, so consumers must
                // handle a missing name.
                return new GetOpeningBirthplaceResult
                {
                    CountryId = "PT",
                    CountryName = "PORTUGAL",
                    CountyId = "01",
                    CountyName = "ABRANTES",
                    DistrictId = "14",
                    DistrictName = null
                };
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningBirthplaceResult>("customer/open/birthplace/", true).ConfigureAwait(false);

            // A null or non-IsOk response yields default.
            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
