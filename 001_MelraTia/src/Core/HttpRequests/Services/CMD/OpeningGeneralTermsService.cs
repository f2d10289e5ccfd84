/*
 * Fetches the general terms for the account opening from customer/open/general_terms. It has no
 * Test-environment branch, so it calls the service in every environment and returns default unless
 * the response is non-null and IsOk.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningGeneralTermsService : ApiClient
    {
        public static async Task<GetOpeningGeneralTermsResult> Invoke()
        {

            var result =
                await BaseCmdACService.GetAsync<GetOpeningGeneralTermsResult>("customer/open/general_terms/", true).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
