using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class SaveOpeningGeneralDataProtectionService : ApiClient
	{
		/// <summary>
		/// MiratixValidacao reports success at once and sends nothing. Elsewhere false means a
		/// null or non-OK response from the data protection endpoint.
		/// </summary>
		public static async Task<bool> Invoke(SaveOpeningGeneralDataProtectionRequest input)
		{
			if (Environment.Type == EnvironmentType.MiratixValidacao)
			{
				return true;
			}

			ApiResult<SerializableDTO> result = await BaseCmdACService.PutAsync<SaveOpeningGeneralDataProtectionRequest, SerializableDTO>(input, "customer/open/general_data_protection", false);
			return result != null && result.IsOk;
		}
	}
}
