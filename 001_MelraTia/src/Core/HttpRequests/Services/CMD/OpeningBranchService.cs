/*
 * Fetches branch details for the account opening from customer/open/branch, or an inline mock
 * branch after a one-second wait in the Test environment. The network path unwraps the response
 * Data only when the response is non-null and IsOk.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningBranchService : ApiClient
    {
        public static async Task<GetOpeningBranchResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                // In the mock, CcamCode keeps a trailing space, Code is numeric rather than text,
                // and Latitude and Longitude are decimal doubles.
                return new GetOpeningBranchResult
                {
                    Branch = new Branch
                    {
                        Address1 = "AVENIDA EXEMPLO",
                        Address2 = string.Empty,
                        CcamCode = "5430 ",
                        Code = 5391,
                        Council = "01",
                        Description = "ABRANTES",
                        District = "14",
                        Fax = "200000001",
                        Latitude = 39.4617,
                        Locality = "ABRANTES",
                        Longitude = -8.2005,
                        Phone = "200000000",
                        PostalCode = "2200-299"
                    }
                };
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningBranchResult>("customer/open/branch/", true).ConfigureAwait(false);

            // Any null or non-IsOk response becomes default.
            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
