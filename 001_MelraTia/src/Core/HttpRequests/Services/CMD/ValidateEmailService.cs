/*
 * Checks an email with the backend by sending the request with POST to
 * service/email/open/validate. It returns the parsed ValidateEmailResult, or null for a missing or
 * non-OK response.
 */
using System.Threading.Tasks;

using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
	public class ValidateEmailService : ApiClient
	{
		/// <summary>
		/// MiratixValidacao treats every email as valid after one second.
		/// </summary>
		public static async Task<ValidateEmailResult> Invoke(ValidateEmailRequest input)
		{
			if (Environment.Type == EnvironmentType.MiratixValidacao)
			{
				await Task.Delay(1000);
				return new ValidateEmailResult
				{
					IsValid = true
				};
			}

			ApiResult<ValidateEmailResult> result = await BaseCmdACService.PostAsync<ValidateEmailRequest, ValidateEmailResult>(input, "service/email/open/validate");
			// A null return means the check itself failed, so callers must not read null as
			// IsValid being false.
			return result == null || !result.IsOk ? null : result.Data;
		}
	}
}
