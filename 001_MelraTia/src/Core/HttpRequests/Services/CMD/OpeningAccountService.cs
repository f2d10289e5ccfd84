/*
 * Fetches the opened account's IBAN, number and subscription id from customer/open/account, or
 * returns a fixed mock in the Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningAccountService : ApiClient
    {
        public static async Task<GetOpeningAccountResult> Invoke()
        {
            // Unlike most services here, the Test branch returns the mock at once, with no
            // one-second delay.
            if (Environment.Type == EnvironmentType.Test)
            {
                return GetOpeningAccountMockData();
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningAccountResult>("customer/open/account/", true).ConfigureAwait(false);

            // Returns default when the response is null or not IsOk.
            return result != null && result.IsOk ? result.Data : default;
        }

        private static GetOpeningAccountResult GetOpeningAccountMockData()
        {
            return new GetOpeningAccountResult
            {
                Iban = "PT50 0101 1001 0001 0110 1",
                Number = "9000",
                SubscriptionId = "1"
            };
        }
    }
}
