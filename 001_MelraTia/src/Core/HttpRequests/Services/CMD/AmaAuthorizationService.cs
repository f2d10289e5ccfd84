/*
 * Sends an AMA authorization request as a POST to service/ama/authorization through the shared CMD
 * client and turns the outcome into a boolean, so a null result from a caught exception counts as
 * failure.
 */
using MelraTia.Core.HttpRequests.API.Encoding;
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.App;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class AmaAuthorizationService : ApiClient
    {
        public static async Task<bool> Invoke(AmaAuthorizationRequest input)
        {
            var result = await BaseCmdACService.PostAsync<AmaAuthorizationRequest, SerializableDTO>(input, "service/ama/authorization");
            return result != null && result.IsOk;
        }
    }
}
