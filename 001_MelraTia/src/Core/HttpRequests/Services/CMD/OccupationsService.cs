/*
 * Fetches the occupation list from the customer/occupations endpoint, or five fixed entries in the
 * Test environment. Unlike the AMA services, this path sits under customer rather than service,
 * and the boolean passed to the GET helper is false.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OccupationsService : ApiClient
    {
        public static async Task<GetOccupationsResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                // Test builds wait one second and return the mock instead of calling the service.
                await Task.Delay(1000).ConfigureAwait(false);

                return GetMockData();
            }

            var result =
                await BaseCmdACService.GetAsync<GetOccupationsResult>("customer/occupations", false).ConfigureAwait(false);

            // Returns default whenever the response is null or its IsOk is false.
            return result != null && result.IsOk ? result.Data : default;
        }

        /// <summary>
        /// The mock OccupationIds are the integers 1 to 5 in list order, and the descriptions are
        /// Portuguese display text, so code that looks entries up by id can be tested against known
        /// values.
        /// </summary>
        private static GetOccupationsResult GetMockData()
        {
            return new GetOccupationsResult
            {
                Occupations = new[]
                {
                    new Occupation
                    {
                        Description = "Arrumador",
                        OccupationId = 1
                    },
                    new Occupation
                    {
                        Description = "Hackerman",
                        OccupationId = 2
                    },
                    new Occupation
                    {
                        Description = "Ministro das Finanças",
                        OccupationId = 3
                    },
                    new Occupation
                    {
                        Description = "Gestor",
                        OccupationId = 4
                    },
                    new Occupation
                    {
                        Description = "Desempregados",
                        OccupationId = 5
                    }
                }
            };
        }
    }
}
