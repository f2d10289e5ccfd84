/*
 * Fetches the employer recorded for the account opening from customer/open/employer, or a fixed
 * employer after a one-second wait in the Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningEmployerService : ApiClient
    {
        public static async Task<GetOpeningEmployerResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                // Unlike the EmployersService mock, this TaxNumber has no leading U+200E mark.
                return new GetOpeningEmployerResult
                {
                    Name = "Empresa Exemplo",
                    TaxNumber = "503068861"
                };
            }

            var result =
                await BaseCmdACService.GetAsync<GetOpeningEmployerResult>("customer/open/employer/", true).ConfigureAwait(false);

            // A null or non-IsOk response yields default.
            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
