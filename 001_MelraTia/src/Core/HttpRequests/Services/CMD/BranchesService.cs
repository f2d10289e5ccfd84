/*
 * Loads the branch list. In the Dev environment it returns three built-in sample branches after a
 * one-second wait. Otherwise it sends a GET to service/location/branch without the process-id path
 * suffix. Null comes back when the call fails or the reply is not OK, so callers must handle a
 * missing list.
 */
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

using AlriTo.Core.Utils;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class BranchesService : ApiClient
    {
        public static async Task<GetBranchesResult> Invoke()
        {
            // In Dev no request is sent at all. The method still awaits a one-second Task.Delay
            // before handing back the sample data.
            if (Environment.Type == EnvironmentType.Dev){
                await Task.Delay(1000);
                return GetMockData();
            }

            // Passing false keeps the path exactly as written. A process-id header may still be
            // added from the cache.
            var result = await BaseCmdACService.GetAsync<GetBranchesResult>("service/location/branch",false);

            return result != null && result.IsOk ? result.Data : null;
        }

        /// <summary>
        /// Builds a new GetBranchesResult on every call, holding three fixed Branch entries with
        /// addresses, contact numbers, codes and coordinates.
        /// </summary>
        private static GetBranchesResult GetMockData(){
            GetBranchesResult result = new GetBranchesResult();
            result.Branches = new []{
                new Branch(){
                    Address1 = "Rua das Violetas",
                    Address2 = "nº 24, R/C Dto",
                    Code = 124325436,
                    Council = "Marco de Canaveses",
                    Description = "Marco de Canaveses",
                    District = "Porto",
                    Fax = "224547734",
                    Phone = "224546522",
                    PostalCode = "4630-201",
                    CcamCode = "545642",
                    Latitude = 41.184173,
                    Longitude = -8.152727,
                    Locality = "Marco de Canaveses"
                },
                new Branch(){
                    Address1 = "Avenida Luísa Todi",
                    Address2 = "nº 13",
                    Code = 464752342,
                    Council = "Setúbal",
                    Description = "Luísa Todi",
                    District = "Setúbal",
                    Fax = "245334556",
                    Phone = "245334562",
                    PostalCode = "2900-237",
                    CcamCode = "4345436",
                    Latitude = 38.522795,
                    Longitude = -8.891431,
                    Locality = "Luísa Todi"
                },
                new Branch(){
                    Address1 = "Rua Gabriel Mendonça",
                    Address2 = "nº 10, Loja A",
                    Code = 67852324,
                    Council = "Olhão",
                    Description = "Moncarapacho",
                    District = "Faro",
                    Fax = "255456221",
                    Phone = "255456988",
                    PostalCode = "8700-081",
                    CcamCode = "23768523",
                    Latitude = 37.085175,
                    Longitude = -7.78715,
                    Locality = "Moncarapacho"
                }
            };
            return result;
        }
    }
}
