/*
 * Fetches the status of the account-opening process for this device, or a fixed status after a
 * one-second wait in the Test environment. The process id comes from testProcessID when one is
 * given, and otherwise from EvreTor.Instance.CmdCache.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.HttpRequests.Services.CMD
{
    public class OpeningProcessStatusService : ApiClient
    {
        public static async Task<GetOpeningProcessStatusResult> Invoke(string testProcessID = "")
        {
            if (Environment.Type == EnvironmentType.Test)
            {
                await Task.Delay(1000).ConfigureAwait(false);

                return new GetOpeningProcessStatusResult
                {
                    StatusId = 5,
                    Description = "EmailMissing"
                };
            }

            string processId;

            // A null or empty testProcessID, including the default empty string, falls back to the
            // cached process id.
            if (string.IsNullOrEmpty(testProcessID))

                processId = await EvreTor.Instance.CmdCache.GetProcessId(false, false);

            else

                processId = testProcessID;

            var deviceId = Environment.DeviceInfo.GetDeviceInfo().UniqueID;

            // The device id comes first in the path: device D1 and process P9 give
            // customer/open/status/D1/P9.
            var result =
                await BaseCmdACService.GetAsync<GetOpeningProcessStatusResult>("customer/open/status/" + deviceId + "/" + processId, false).ConfigureAwait(false);

            return result != null && result.IsOk ? result.Data : default;
        }
    }
}
