using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class SaveOpeningTaxObligationsService : ApiClient
	{
		/// <summary>
		/// MiratixValidacao reports success at once and sends nothing. Elsewhere false means a
		/// null or non-OK response.
		/// </summary>
		public static async Task<bool> Invoke(SaveOpeningTaxObligationsRequest input)
		{
			if (Environment.Type == EnvironmentType.MiratixValidacao)
			{
				return true;
			}

			// Unlike the GET in OpeningTaxObligationsService, this path has no trailing slash.
			ApiResult<SerializableDTO> result = await BaseCmdACService.PutAsync<SaveOpeningTaxObligationsRequest, SerializableDTO>(input, "customer/open/tax_obligations", false);
			return result != null && result.IsOk;
		}
	}
}
