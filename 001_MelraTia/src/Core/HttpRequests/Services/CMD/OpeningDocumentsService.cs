/*
 * Fetches one document of an opening process by its document number, or a placeholder document
 * after a one-second wait in the Test environment.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningDocumentsService : ApiClient
    {
        public static async Task<GetOpeningDocumentResult> Invoke(int document, string processID)
        {

            if (Environment.Type == EnvironmentType.Test)
            {

                await Task.Delay(1000).ConfigureAwait(false);

                return GetOpeningDocumentMockData();
            }

            // The path puts processID before document, the reverse of the parameter order:
            // Invoke(2, "abc") requests customer/open/document/abc/2. Returns default on a null or
            // non-IsOk response.
            var result =
                await BaseCmdACService.GetAsync<GetOpeningDocumentResult>(string.Format("customer/open/document/{0}/{1}", processID, document), false).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }

        /// <summary>
        /// The mock Document is a single space, not real content.
        /// </summary>
        private static GetOpeningDocumentResult GetOpeningDocumentMockData()
        {
            return new GetOpeningDocumentResult
            {
                Document = " ",
                DocumentDescription = "Mock PDF"
            };
        }
    }
}
