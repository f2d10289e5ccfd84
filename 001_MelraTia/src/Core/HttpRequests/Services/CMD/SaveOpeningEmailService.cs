using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class SaveOpeningEmailService : ApiClient
	{
		/// <summary>
		/// MiratixValidacao reports success at once and sends nothing. Elsewhere false means a
		/// null or non-OK response.
		/// </summary>
		public static async Task<bool> Invoke(SaveOpeningEmailRequest input)
		{
			if (Environment.Type == EnvironmentType.MiratixValidacao)
			{
				return true;
			}

			// The email is saved under the service/email path, not under customer/open.
			ApiResult<SerializableDTO> result = await BaseCmdACService.PutAsync<SaveOpeningEmailRequest, SerializableDTO>(input, "service/email/open/email", false);
			return result != null && result.IsOk;
		}
	}
}
