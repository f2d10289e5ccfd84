/*
 * Keeps state for the CAT subscription flow, chiefly a process id cached both in memory and in
 * Vault.
 */
using AlriTo.Core.Framework.Utils;
using static AlriTo.Core.Utils.Environment;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Services.CMD;

using System;
using System.Threading.Tasks;

namespace MelraTia.Core.Application.CAT
{
    /// <summary>
    /// Helper class for CAT Subscription process
    /// </summary>
    public class CatSubscriptionProcessCache
    {
        private string _processId = null;
        public bool CGPdfRead { get; set; }

        public bool PPPdfRead { get; set; }

        public string MobilePhoneNumber { get; set; }

        /// <summary>
        /// Lookup order is memory, then Vault, then a new registration. useOnlyCache returns the
        /// in-memory id even when it is null. resetId skips memory but still returns the stored id
        /// if the status service accepts it, so it does not force a new registration.
        /// </summary>
        public async Task<string> GetProcessId(bool resetId = false, bool useOnlyCache = false)
        {
            if (useOnlyCache || (!resetId && !string.IsNullOrEmpty(_processId)))
            {
                return _processId;
            }

            var lastProcessId = await Vault.GetCatProcessIdAsync();
            if (string.IsNullOrEmpty(lastProcessId) || !await IsProcessIdValid(lastProcessId))
            {
                var deviceInfo = DeviceInfo.GetDeviceInfo();
                var input = new RegisterMobileOpenAccountRequest
                {
                    DeviceId = deviceInfo.UniqueID
                };

                // Get new ProcessId
                var _registerMobileData = await RegisterMobileOpenAccountService.Invoke(input);
                // When registration fails, the stored id is returned without being cached in
                // memory; it may be null or one that failed validation.
                if (null == _registerMobileData)
                {
                    return lastProcessId;
                }

                await Vault.SetCatProcessIdAsync(_registerMobileData.ProcessId);
                lastProcessId = _registerMobileData.ProcessId;
            }

            _processId = lastProcessId;
            return _processId;
        }

        /// <summary>
        /// Any non-null status counts as valid and any exception as invalid; the CMD cache
        /// additionally rejects ids that are in a final state.
        /// </summary>
        public async Task<bool> IsProcessIdValid(string processId)
        {
            try
            {
                var result = await OpeningProcessStatusService.Invoke(processId);
                return null != result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
