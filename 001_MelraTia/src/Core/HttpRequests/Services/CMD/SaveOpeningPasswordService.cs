using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class SaveOpeningPasswordService : ApiClient
	{
		/// <summary>
		/// MiratixValidacao reports success at once and sends nothing. Elsewhere false means a
		/// null or non-OK response.
		/// </summary>
		public static async Task<bool> Invoke(SaveOpeningPasswordRequest input)
		{
			if (Environment.Type == EnvironmentType.MiratixValidacao)
			{
				return true;
			}

			// The password is saved under service/mobile, not under customer/open.
			ApiResult<SerializableDTO> result = await BaseCmdACService.PutAsync<SaveOpeningPasswordRequest, SerializableDTO>(input, "service/mobile/open/password", false);
			return result != null && result.IsOk;
		}
	}
}
