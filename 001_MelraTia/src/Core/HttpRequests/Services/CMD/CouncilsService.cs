/*
 * Fetches the list of councils from the geolocation service, or returns three fixed counties when
 * the app runs in the Test environment. Invoke is the only entry point, and it takes exactly one
 * of two paths: it either calls the inherited BaseCmdACService GET helper, or it calls the private
 * mock builder.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class CouncilsService : ApiClient
    {
        public static async Task<GetCouncilsResult> Invoke()
        {
            // In the Test environment no request is made; the method waits one second and then
            // returns the mock list.
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                return GetCouncilsMockData();
            }

            var result =
                await BaseCmdACService.GetAsync<GetCouncilsResult>("service/geolocation/councils", false).ConfigureAwait(false);

            // A null response, or one whose IsOk is false, yields default, so callers must check
            // the result before reading Counties.
            return result != null && result.IsOk ? result.Data : default;
        }

        private static GetCouncilsResult GetCouncilsMockData()
        {
            return new GetCouncilsResult
            {
                Counties = new[]
                {
                    new County
                    {
                        CountyId = "0",
                        Description = "Porto",
                        DistrictId = "0",
                        DistrictName = "Porto",
                    },
                    new County
                    {
                        CountyId = "1",
                        Description = "Lisboa",
                        DistrictId = "1",
                        DistrictName = "Lisboa",
                    },
                    new County
                    {
                        CountyId = "2",
                        Description = "Faro",
                        DistrictId = "2",
                        DistrictName = "Faro",
                    }
                }
            };
        }
    }
}
