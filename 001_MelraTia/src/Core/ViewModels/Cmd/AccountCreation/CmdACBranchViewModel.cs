/*
 * Runs the account-creation step that shows the branch for the new account and lets the user keep
 * it or pick another. On load, the branch comes from CmdCache.SelectedBranch or from
 * OpeningBranchService, falling back to a postal-code lookup when the returned branch is missing
 * or has no description. Choosing another loads all branches into the cache, sorted by
 * description, and opens the chooser screen. SelectedBranch in the cache is the shared source:
 * ViewWillAppear and UpdateUserInfo re-read it, and NavigateNextAsync saves its code before moving
 * on.
 */
using MelraTia.App;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System.Linq;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    public class CmdACBranchViewModel : CmdBaseViewModel
    {
        #region Fields
        /// <summary>
        /// Re-read from CmdCache.SelectedBranch on appear, after loading and in UpdateUserInfo.
        /// </summary>
        public Branch BranchInfo;
        #endregion

        public override string AnalyticsScreenName
        {
            get { return AnalyticsEvents.CmdBranchNav; }
        }

        #region Text Properties
        public string CmdBranchInfoText => LanguageService["Message_cmd_branch_info", "!Esta é a agência mais próxima da sua morada permanente!", TextResource.MESSAGE];
        public string CmdBranchDirectionsButtonText => LanguageService["Controls_cmd_branch_directions", "!Obter direcções!", TextResource.CONTROLS];
        public string CmdBranchAssociateButtonText => LanguageService["Controls_cmd_branch_associate", "!Associar outra Agência!", TextResource.CONTROLS];
        public string CmdBranchContinueButtonText => LanguageService["Controls_cmd_branch_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();
        #endregion

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            await LoadBranchDataAsync();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacbranch");
            base.ViewWillAppear();
            // Re-read after the base call so a selection changed in the cache while another screen
            // was open shows on return.
            BranchInfo = EvreTor.Instance.CmdCache.SelectedBranch;
        }

        /// <summary>
        /// The server is queried only when nothing is cached; a branch without a description is
        /// treated as missing and replaced by the postal-code lookup.
        /// </summary>
        public async Task LoadBranchDataAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            if (EvreTor.Instance.CmdCache.SelectedBranch == null)
            {
                GetOpeningBranchResult branchResult = await OpeningBranchService.Invoke();
                // A null result ends here, leaving BranchInfo unset and the indicator hidden
                // without a property refresh.
                if (branchResult == null)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    NavigationService.GoToCmdUnspecifiedError();
                    EvreTor.Instance.AnalyticsService.ReportHandledCMDError(Core.Application.AnalyticsEventType.Technical,
                        AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdBranchNav, AnalyticsEvents.CmdBranchOpeningError));
                    return;
                }
                Branch branch = branchResult?.Branch;
                if (branch == null || string.IsNullOrEmpty(branch.Description))
                {
                    // This may open the error screen without setting the cache, in which case
                    // BranchInfo below becomes null.
                    await LoadClosestBranchAsync();
                }
                else
                {
                    EvreTor.Instance.CmdCache.SelectedBranch = branch;
                }
            }
            BranchInfo = EvreTor.Instance.CmdCache.SelectedBranch;
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            RaiseAllPropertiesChanged();
        }

        private async Task LoadClosestBranchAsync()
        {
            // An empty cached postal code falls back to a fixed default so the lookup can still
            // run.
            var postalCode = EvreTor.Instance.CmdCache.PostalCode;
            if (string.IsNullOrEmpty(postalCode))
            {
                postalCode = "1500-001";
            }
            // Splits at the first '-' only: "4000-123" gives "4000" and "123". A code without a
            // dash gives one part and PostalCode2 "000"; with RemoveEmptyEntries, "-123" also
            // gives one part, "123".
            var postalCodeParts = postalCode.Split(new[] { '-' }, 2, System.StringSplitOptions.RemoveEmptyEntries);
            var postalCodeRequestBody = new GetBranchByPostalCodeRequest
            {
                PostalCode1 = postalCodeParts[0],
                PostalCode2 = postalCodeParts.Length < 2 ? "000" : postalCodeParts[1]
            };

            GetBranchesResult closerBranchData = await BranchByPostalCodeService.Invoke(postalCodeRequestBody);
            if (closerBranchData == null || closerBranchData.Branches == null || !closerBranchData.Branches.Any())
            {
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(Core.Application.AnalyticsEventType.Technical,
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdBranchNav, AnalyticsEvents.CmdBranchGetClosestError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            // The first branch in the response becomes the selection.
            EvreTor.Instance.CmdCache.SelectedBranch = closerBranchData?.Branches[0];
        }
        #region Command implementations
        public void UpdateUserInfo() => BranchInfo = EvreTor.Instance.CmdCache.SelectedBranch;

        /// <summary>
        /// A missing or empty list goes to the error screen and is reported under the
        /// agency-selection screen. Otherwise every branch is cached, ordered by Description for
        /// the chooser.
        /// </summary>
        public async Task ChooseBranchAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            var result = await BranchesService.Invoke();
            if (result == null || result.Branches == null || !result.Branches.Any())
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(Core.Application.AnalyticsEventType.Technical,
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdSelectAgencyNav, AnalyticsEvents.CmdSelectAgencyLoadingBranchesError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            var branches = result.Branches.ToList();
            EvreTor.Instance.CmdCache.Branches = branches.OrderBy(b => b.Description).ToList();
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            NavigationService.GoToCmdChooseBranch();
        }

        /// <summary>
        /// Saves the selected branch's code under the cached process id. Success logs the move to
        /// the PIN screen and advances; failure opens the error screen.
        /// </summary>
        public async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            var request = new SaveOpeningBranchRequest
            {
                Code = EvreTor.Instance.CmdCache.SelectedBranch.Code,
                ProcessId = await EvreTor.Instance.CmdCache.GetProcessId(false, false),
            };
            var result = await SaveOpeningBranchService.Invoke(request);
            if (!result)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(Core.Application.AnalyticsEventType.Technical,
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdBranchNav, AnalyticsEvents.CmdBranchSavingError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdBranchNav, AnalyticsEvents.CmdSetPinNav);
            NavigationService.GoToCmdAccountCreationNextPage();
        }
        #endregion
    }
}
