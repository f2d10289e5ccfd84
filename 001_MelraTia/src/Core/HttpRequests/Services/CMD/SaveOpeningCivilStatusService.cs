using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class SaveOpeningCivilStatusService : ApiClient
	{
		/// <summary>
		/// MiratixValidacao reports success at once and sends nothing. Elsewhere false means a
		/// null or non-OK response.
		/// </summary>
		public static async Task<bool> Invoke(SaveOpeningCivilStatusRequest input)
		{
			if (Environment.Type == EnvironmentType.MiratixValidacao)
			{
				return true;
			}

			ApiResult<SerializableDTO> result = await BaseCmdACService.PutAsync<SaveOpeningCivilStatusRequest, SerializableDTO>(input, "customer/open/civil_status", false);
			return result != null && result.IsOk;
		}
	}
}
