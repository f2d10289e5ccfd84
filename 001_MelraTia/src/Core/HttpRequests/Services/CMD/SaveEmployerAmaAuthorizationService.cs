using System.Threading.Tasks;

using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class SaveEmployerAmaAuthorizationService : ApiClient
	{
		/// <summary>
		/// This runs against the backend in every environment because it has no MiratixValidacao
		/// branch. False covers both a null result and a non-OK one.
		/// </summary>
		public static async Task<bool> Invoke(SaveEmployerAmaAuthorizationRequest input)
		{
			ApiResult<SerializableDTO> result = await BaseCmdACService.PostAsync<SaveEmployerAmaAuthorizationRequest, SerializableDTO>(input, "service/ama/employer/authorization");
			return result != null && result.IsOk;
		}
	}
}
