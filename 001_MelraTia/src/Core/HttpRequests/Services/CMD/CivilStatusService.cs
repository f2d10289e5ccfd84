/*
 * Fetches civil status options with a GET to customer/civil_status. In Dev it returns three fixed
 * entries after a one-second delay. Null signals a failed or non-OK call.
 */
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

using AlriTo.Core.Utils;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class CivilStatusService : ApiClient
    {
        public static async Task<GetCivilStatusResult> Invoke()
        {
            if (Environment.Type == EnvironmentType.Dev){
                await Task.Delay(1000);
                return GetMockData();
            }

            // Sent without the process-id path suffix.
            var result = await BaseCmdACService.GetAsync<GetCivilStatusResult>("customer/civil_status",false);

            return result != null && result.IsOk ? result.Data : null;
        }

        /// <summary>
        /// Returns a new result on every call with three entries whose ids are the strings "1", "2"
        /// and "3".
        /// </summary>
        private static GetCivilStatusResult GetMockData()
        {
            GetCivilStatusResult result = new GetCivilStatusResult();
            result.Status = new []{
                new CivilStatus(){
                    CivilStatusId = "1",
                    Description = "Solteiro/a"
                },
                new CivilStatus(){
                    CivilStatusId = "2",
                    Description = "Divorciado/a"
                },
                new CivilStatus(){
                    CivilStatusId = "3",
                    Description = "Widow"
                },
            };
            return result;
        }
    }
}
