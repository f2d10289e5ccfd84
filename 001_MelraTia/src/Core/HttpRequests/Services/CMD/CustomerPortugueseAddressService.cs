/*
 * Fetches the customer's Portuguese addresses from the AMA endpoint, or one fixed address in the
 * Test environment. Invoke chooses the path from Environment.Type, and the network path unwraps
 * Data from the inherited GET helper's response.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class CustomerPortugueseAddressService : ApiClient
    {
        public static async Task<GetCustomerPortugueseAddressAmaResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                // No request is made in Test; the method waits one second, then returns the mock.
                await Task.Delay(1000).ConfigureAwait(false);

                return GetMockData();
            }

            var result =
                await BaseCmdACService.GetAsync<GetCustomerPortugueseAddressAmaResult>("service/ama/portugueseaddress/", true).ConfigureAwait(false);

            // Null or non-IsOk responses become default, so a caller reading PortugueseAddresses
            // must check for that first.
            return result != null && result.IsOk ? result.Data : default;
        }

        /// <summary>
        /// In the mock, PostalCity holds the four-digit prefix of PostalCode (2635 from 2635-064),
        /// while the street fields are empty strings.
        /// </summary>
        private static GetCustomerPortugueseAddressAmaResult GetMockData()
        {
            return new GetCustomerPortugueseAddressAmaResult
            {
                PortugueseAddresses = new[]
                {
                    new PortugueseAddress
                    {
                        BuildingType = "Apartamento",
                        District = "Lisboa",
                        Floor = "6",
                        FunctionalArea = string.Empty,
                        Location = "Rinchoa",
                        Place = string.Empty,
                        Port = string.Empty,
                        PostalCity = "2635",
                        PostalCode = "2635-064",
                        Side = string.Empty,
                        ViaName = string.Empty,
                        ViaType = string.Empty
                    }
                }
            };
        }
    }
}
