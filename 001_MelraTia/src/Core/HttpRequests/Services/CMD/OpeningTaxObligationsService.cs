using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class OpeningTaxObligationsService : ApiClient
	{
		/// <summary>
		/// In the MiratixValidacao environment this answers after a one second delay with no tax
		/// obligations and never calls the backend.
		/// </summary>
		public static async Task<GetOpeningTaxObligationsResult> Invoke()
		{
			if (Environment.Type == EnvironmentType.MiratixValidacao)
			{
				await Task.Delay(1000);
				return new GetOpeningTaxObligationsResult
				{
					HasTaxObligations = false
				};
			}

			ApiResult<GetOpeningTaxObligationsResult> result = await BaseCmdACService.GetAsync<GetOpeningTaxObligationsResult>("customer/open/tax_obligations/", true);
			// Null means the call failed or was not OK, so callers must tell that apart from a
			// result saying false.
			return result == null || !result.IsOk ? null : result.Data;
		}
	}
}
