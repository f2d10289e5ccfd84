/*
 * Fetches the opening email data from service/email/open. It has no Test-environment branch, so it
 * calls the service in every environment and returns default unless the response is non-null and
 * IsOk.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningEmailService : ApiClient
    {
        public static async Task<GetOpeningEmailResult> Invoke()
        {

            var result =
                await BaseCmdACService.GetAsync<GetOpeningEmailResult>("service/email/open/", true).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
