/*
 * Drives the government authentication step of account opening. On load it fetches an
 * authentication URL, caches it and exposes it through CmdGovUrl. GetAuthTokenFrom pulls the
 * access token out of a URL and keeps it in _amaToken. NavigateNextAsync later sends that token
 * with the cached process ID, so GetAuthTokenFrom must succeed first. After authorization it
 * checks the process status and then the customer info. Any failure hides the processing
 * indicator, reports a technical analytics error and routes to the unspecified-error screen.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdGovAuthenticationViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Assigned only after a non-empty URL has been fetched, and null until then.
        /// </summary>
        public string CmdGovUrl;

        /// <summary>
        /// Set only by GetAuthTokenFrom and sent unchanged by NavigateNextAsync, so it is null if
        /// no token was ever parsed.
        /// </summary>
        private string _amaToken;
        private const string _access_Token_Key = "access_token=";
        private const string _error_Key = "error=";

        /// <summary>
        /// Set to true at the start of NavigateNextAsync and set back to false before each return
        /// that follows.
        /// </summary>
        public bool IsBusy;

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            // Runs after the base load has finished, so the URL is requested once per load.
            await GetAuthUrlAsync();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdgovauthentication");
            base.ViewWillAppear();
        }

        private async Task GetAuthUrlAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            GetAmaAuthenticationLinkResult result = await AmaAuthenticationLinkService.Invoke();

            // A null result and an empty URL are handled the same way: nothing is cached and the
            // user is sent to the error screen.
            if (string.IsNullOrEmpty(result?.AuthUrl))
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdGovAuthenticationNav, AnalyticsEvents.CmdAmaAuthenticationLinkError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            EvreTor.Instance.CmdCache.GovUrl = result.AuthUrl;
            CmdGovUrl = EvreTor.Instance.CmdCache.GovUrl;
            // Raised because CmdGovUrl is a plain field and sends no change notification of its
            // own.
            RaiseAllPropertiesChanged();
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public bool GetAuthTokenFrom(string urlString)
        {
            if (!urlString.ToLower().Contains(_access_Token_Key))
                return false;

            // Splitting on both '&' and '#' finds the token in the query or in the fragment. For
            // example, "cb#access_token=abc&expires_in=60" splits into "cb", "access_token=abc"
            // and "expires_in=60", and the second part gives the token "abc".
            string[] splitUrlResult = urlString.Split(new char[] { '&', '#' });
            foreach (string item in splitUrlResult)
            {
                
                if (item.StartsWith(_access_Token_Key, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // The token is everything after the key, and the first matching part wins. A
                    // bare "access_token=" still returns true, with an empty token.
                    _amaToken = item.Substring(_access_Token_Key.Length);
                    return true;
                }
            }

            // Reached when the key appears only in the middle of a part. For example,
            // "x?access_token=abc" stays whole because '?' is not a split character.
            return false;
        }

        public async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            IsBusy = true;

            var processId = await EvreTor.Instance.CmdCache.GetProcessId();

            AmaAuthorizationRequest amaAuthorizationRequestBody = new AmaAuthorizationRequest
            {
                AmaToken = _amaToken,
                ProcessId = processId
            };

            // A false result stops the flow before any status polling starts.
            var amaAuthorizationData = await AmaAuthorizationService.Invoke(amaAuthorizationRequestBody);

            if (!amaAuthorizationData)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                IsBusy = false;
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdGovAuthenticationNav, AnalyticsEvents.CmdAmaAuthorizationError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            // CheckForValid accepts only the statuses 3 and 5.
            var status = await CmdProcessInfoHelper.TryGetStatusIterative(10);

            if (!CheckForValid(status))
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                IsBusy = false;
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdGovAuthenticationNav, AnalyticsEvents.CmdInvalidStatus));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            // Customer info is requested only after a valid status has been returned.
            bool didGetCustomerInfo = await CmdProcessInfoHelper.TryGetCustomerInfoIterative(10);
            if (!didGetCustomerInfo)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                IsBusy = false;
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdGovAuthenticationNav, AnalyticsEvents.CmdGetCustomerInfoError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            
            // On success the indicator is hidden and the analytics navigation is recorded before
            // moving on to the email step.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            IsBusy = false;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdGovAuthenticationNav, AnalyticsEvents.CmdSetEmailNav);
            NavigationService.GoToCmdSetEmail();
        }

        public void GoToCmdError() => NavigationService.GoToCmdCreationFailedError();

        public void GoToContactUserError()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdGovAuthenticationNav, AnalyticsEvents.CmdContactUserErrorNav);
            NavigationService.GoToCmdContactUserError();
        }

        /// <summary>
        /// The check looks for "error=" anywhere in the lowercased URL, so a parameter such as
        /// "myerror=x" also counts as canceled.
        /// </summary>
        public bool IsOperationCanceledFor(string urlString) => urlString.ToLower().Contains(_error_Key);

        /// <summary>
        /// Only 3 and 5 pass. Every other value, including 0, leads to the error path.
        /// </summary>
        private bool CheckForValid(int status)
        {
            switch (status)
            {
                case 3:
                case 5:
                    return true;
                default:
                    return false;
            }
        }
    }
}
