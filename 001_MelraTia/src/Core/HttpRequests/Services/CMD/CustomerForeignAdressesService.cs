/*
 * Fetches the customer's foreign addresses from the AMA endpoint, or a one-entry mock list in the
 * Test environment. The real path awaits the inherited GET helper and returns its Data only when
 * the response is non-null and IsOk; otherwise it returns default.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class CustomerForeignAdressesService : ApiClient
    {
        public static async Task<GetCustomerForeignAddressAmaResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                // Test builds wait one second and return the mock without making any request.
                await Task.Delay(1000).ConfigureAwait(false);

                return GetMockData();
            }

            var result =
                await BaseCmdACService.GetAsync<GetCustomerForeignAddressAmaResult>("service/ama/foreignaddress/", true).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }

        /// <summary>
        /// The single mock address has every field empty except PostalCode, which holds a
        /// zero-filled placeholder in the four-digits-dash-three-digits pattern.
        /// </summary>
        private static GetCustomerForeignAddressAmaResult GetMockData()
        {
            return new GetCustomerForeignAddressAmaResult
            {
                ForeignAddresses = new[]
                {
                    new ForeignAddress
                    {
                        Address = string.Empty,
                        City = string.Empty,
                        Country = string.Empty,
                        Location = string.Empty,
                        PostalCode = "0000-000",
                        Region = string.Empty
                    }
                }
            };
        }
    }
}
