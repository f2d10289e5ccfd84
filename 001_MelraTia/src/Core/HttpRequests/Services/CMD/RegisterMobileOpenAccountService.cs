/*
 * Registers a mobile number during account opening. It sends the request with PUT to
 * service/ama/register_mobile and returns the parsed result. It returns null when the call gives
 * back nothing or a non-OK result. MiratixValidacao bypasses the backend.
 */
using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class RegisterMobileOpenAccountService : ApiClient
    {
        public static async Task<RegisterMobileOpenAccountResult> Invoke(RegisterMobileOpenAccountRequest input)
        {
            // The MiratixValidacao environment gets an empty ProcessId after one second and skips
            // the backend.
            if (Environment.Type == EnvironmentType.MiratixValidacao)
            {
				await Task.Delay(1000);
				return new RegisterMobileOpenAccountResult
				{
					ProcessId = string.Empty
				};
			}

            ApiResult<RegisterMobileOpenAccountResult> result = await BaseCmdACService.PutAsync<RegisterMobileOpenAccountRequest, RegisterMobileOpenAccountResult>(input, "service/ama/register_mobile", false);
			// A missing ApiResult and a non-OK one both become null, so callers cannot tell them
			// apart.
			return result == null || !result.IsOk ? null : result.Data;
		}
    }
}
