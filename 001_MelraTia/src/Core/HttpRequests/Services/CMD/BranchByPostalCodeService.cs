/*
 * Posts a postal-code query to service/location/branch/postal_code through the shared CMD client
 * and returns the branch list, or null when the call threw or the reply was not OK.
 */
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class BranchByPostalCodeService : ApiClient
    {
        public static async Task<GetBranchesResult> Invoke(GetBranchByPostalCodeRequest input)
        {
            var result = await BaseCmdACService.PostAsync<GetBranchByPostalCodeRequest, GetBranchesResult>(input,
                "service/location/branch/postal_code");

            return result != null && result.IsOk? result.Data : null;
        }
    }
}
