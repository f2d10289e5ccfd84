/*
 * Fetches the country list from the geolocation service, or a fixed six-country list in the Test
 * environment. Invoke takes one of two paths: it awaits the inherited BaseCmdACService GET helper
 * and unwraps its Data, or it waits and returns GetMockData.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class CountriesService : ApiClient
    {
        public static async Task<GetCountriesResult> Invoke()
        {
            // Test builds skip the network entirely: they wait one second, then return the mock
            // list.
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                return GetMockData();
            }

            var result =
                await BaseCmdACService.GetAsync<GetCountriesResult>("service/geolocation/countries", false).ConfigureAwait(false);

            // Only a non-null response with IsOk set yields data; any other outcome returns
            // default rather than throwing.
            return result != null && result.IsOk ? result.Data : default;
        }

        /// <summary>
        /// Each mock Indicative holds the digits only, without a plus sign, stored as a string (for
        /// example 351 for PT), and every name is upper-case Portuguese text, so code that parses
        /// or displays these fields can be tested against known values.
        /// </summary>
        private static GetCountriesResult GetMockData()
        {
            return new GetCountriesResult
            {
                Countries = new[]
                {
                    new Country
                    {
                        Id = "AG",
                        Indicative = "1",
                        Name = "ANTÍGUA E BARBUDA"
                    },
                    new Country
                    {
                        Id = "KH",
                        Indicative = "855",
                        Name = "CAMBOJA"
                    },
                    new Country
                    {
                        Id = "FJ",
                        Indicative = "679",
                        Name = "FIDJI"
                    },
                    new Country
                    {
                        Id = "NL",
                        Indicative = "31",
                        Name = "HOLANDA"
                    },
                    new Country
                    {
                        Id = "JP",
                        Indicative = "81",
                        Name = "JAPÃO"
                    },
                    new Country
                    {
                        Id = "PT",
                        Indicative = "351",
                        Name = "PORTUGAL"
                    }
                }
            };
        }
    }
}
