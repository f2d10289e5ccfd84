/*
 * Fetches the customer's employers from the AMA endpoint, or three fixed employers in the Test
 * environment. The network path returns the response Data only when the response is non-null and
 * IsOk; otherwise it returns default.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class EmployersService : ApiClient
    {
        public static async Task<GetEmployerAmaResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                // Test builds wait one second and skip the request.
                await Task.Delay(1000).ConfigureAwait(false);

                return GetMockData();
            }

            var result =
                await BaseCmdACService.GetAsync<GetEmployerAmaResult>("service/ama/employer/", true).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }

        /// <summary>
        /// All three mock employers share the same TaxNumber, and each one starts with U+200E, an
        /// invisible left-to-right mark, so an exact comparison with the bare nine digits will not
        /// match.
        /// </summary>
        private static GetEmployerAmaResult GetMockData()
        {
            return new GetEmployerAmaResult
            {
                Employers = new[]
                {
                    new Employers
                    {
                        Name = "Antunes & Filhos, Lda",
                        TaxNumber = "\u200E503068861"
                    },
                    new Employers
                    {
                        Name = "Antonieta & Co, Lda",
                        TaxNumber = "\u200E503068861"
                    },
                    new Employers
                    {
                        Name = "Ambrosio Stuff, Unip Lda",
                        TaxNumber = "\u200E503068861"
                    }
                }
            };
        }
    }
}
