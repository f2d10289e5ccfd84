using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    /// <summary>
    /// Asks for the address of the digital-ID (AMA) sign-in page of the current opening process.
    /// </summary>
    public class AmaAuthenticationLinkService : ApiClient
    {
        public static async Task<GetAmaAuthenticationLinkResult> Invoke()
        {
            var result = await BaseCmdACService.GetAsync<GetAmaAuthenticationLinkResult>("service/ama/link/").ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
