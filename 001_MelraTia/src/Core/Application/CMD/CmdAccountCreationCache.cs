/*
 * Collects the inputs, choices and results of the CMD account-opening flow and supplies the two
 * server values it needs: an auth token and a process id. Both are cached in private fields. The
 * process id is also persisted in Vault and revalidated against the opening-process status
 * service. It is replaced by a new device registration when it is missing, invalid or finished.
 * The lists and selections are plain settable properties that start null.
 */
using AlriTo.Core.Framework.Utils;
using static AlriTo.Core.Utils.Environment;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.Auth;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.HttpRequests.Services;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelraTia.Core.Application.CMD
{
    /// <summary>
    /// Helper class for OpenAccounFlowV3
    /// </summary>
    public class CmdAccountCreationCache
    {
        private AuthToken _authToken = null;
        private string _processId = null;

        // --------------------------------
        // Inputs from UI
        // --------------------------------

        public bool IsPortuguese { get; set; }

        public bool HasTaxObligations { get; set; }

        public string GovUrl { get; set; }

        public string CustomerName { get; set; }

        public string PostalCode { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// InputPassword is a public field, not a property, and starts null.
        /// </summary>
        public string InputPassword = null;

        // Country
        public List<Country> Countries { get; set; }

        public Country SelectedCountry { get; set; }


        // Address Details
        public List<County> Counties { get; set; }

        public County SelectedCouncil { get; set; }


        // Marital Status
        public List<string> CivilStatus { get; set; }

        public string SelectedCivilStatus { get; set; }


        // Authorization
        public bool SSCGAAuthorizationGranted { get; set; }

        public bool DataAuthorizationGranted { get; set; }


        // Employment Situation 

        public string EmployerName { get; set; }

        public string EmployerTaxNumber { get; set; }

        public List<Occupation> Occupations { get; set; }

        public Occupation SelectedOccupation { get; set; }


        // Branch
        public List<Branch> Branches { get; set; }

        public Branch SelectedBranch { get; set; }


        // ----------------------------------
        // PDFS Read
        // ----------------------------------
        public bool AllowMarketing { get; set; }

        public bool AllowThirdPartyMarketing { get; set; }

        public bool FINPdfRead { get; set; }

        public bool FIDPdfRead { get; set; }

        public bool InfoPdfRead { get; set; }

        public bool CGPdfRead { get; set; }

        public bool GDPRPdfRead { get; set; }

        public bool RSPdfRead { get; set; }


        // ----------------------------------
        // Final Result
        // -----------------------------------

        public string CustomerNumber { get; set; }

        public string Iban { get; set; }

        public string SubscriptionId { get; set; }

        /// <summary>
        /// Returns the cached access token while IsValid holds; otherwise asks AuthService for a
        /// new one and stores it, so later calls reuse it until IsValid fails.
        /// </summary>
        public async Task<string> GetAuthToken()
        {
            if (null != _authToken && _authToken.IsValid())
            {
                return _authToken.AccessToken;
            }

            var authResult = await AuthService.Invoke("", "");

            // A null or not-ok result throws a plain Exception with "Invalid Login" and leaves any
            // previous token in place.
            if (null == authResult || !authResult.IsOk)
            {
                throw new Exception("Invalid Login");
            }

            _authToken = authResult.Data;

            return _authToken.AccessToken;
        }

        /// <summary>
        /// Follows the same order as the CAT cache (memory, then Vault, then registration) but uses
        /// the CMD Vault slot. useOnlyCache may return null, and resetId still reuses a stored id
        /// that passes IsProcessIdValid.
        /// </summary>
        public async Task<string> GetProcessId(bool resetId = false, bool useOnlyCache = false)
        {
            if (useOnlyCache || (!resetId && !string.IsNullOrEmpty(_processId)))
            {
                return _processId;
            }

            var lastProcessId = await Vault.GetCmdProcessIdAsync();
            if (string.IsNullOrEmpty(lastProcessId) || !await IsProcessIdValid(lastProcessId))
            {
                var deviceInfo = DeviceInfo.GetDeviceInfo();
                var input = new RegisterMobileOpenAccountRequest
                {
                    DeviceId = deviceInfo.UniqueID
                };

                // Get new ProcessId
                var _registerMobileData = await RegisterMobileOpenAccountService.Invoke(input);
                // A failed registration returns the stored id without caching it; that id may be
                // null or already rejected.
                if (null == _registerMobileData)
                {
                    return lastProcessId;
                }

                await Vault.SetCmdProcessIdAsync(_registerMobileData.ProcessId);
                lastProcessId = _registerMobileData.ProcessId;
            }

            // Only an accepted stored id or a freshly registered one is kept in memory.
            _processId = lastProcessId;
            return _processId;
        }

        /// <summary>
        /// An id counts as valid only if the status call succeeds, returns a result, and
        /// CmdProcessInfoHelper does not call its StatusId final. A finished process therefore
        /// triggers a new registration in GetProcessId, and any exception reads as invalid.
        /// </summary>
        public async Task<bool> IsProcessIdValid(string processId)
        {
            try
            {
                GetOpeningProcessStatusResult result = await OpeningProcessStatusService.Invoke(processId);
                return null != result && !CmdProcessInfoHelper.CheckForIsFinalState(result.StatusId);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
