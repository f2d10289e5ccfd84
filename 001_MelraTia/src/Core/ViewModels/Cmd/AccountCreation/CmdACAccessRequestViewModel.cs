/*
 * Runs the account-creation step where the user confirms a main employer and a profession before
 * continuing. On load, the employer comes from the shared CmdCache or from OpeningEmployerService,
 * and the profession from the cache or from OpeningOccupationService. On appear, the employer list
 * is fetched only when no employer is known yet, so a single candidate can be adopted or the
 * selection popup raised. HasRequiredFields reads the cached choices to gate progress, and
 * NavigateNextAsync saves them to the server. Each failed service call hides the processing
 * indicator, reports a technical analytics error and opens the unspecified-error screen.
 */
using MelraTia.App;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AnalyticsEvents = MelraTia.Core.Utils.AnalyticsEvents;
using AnalyticsEventType = MelraTia.Core.Application.AnalyticsEventType;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    public class CmdACAccessRequestViewModel : CmdBaseViewModel
    {
        #region Fields
        /// <summary>
        /// Company-name placeholder; it carries a trailing asterisk unless the chosen profession is
        /// a no-income one, as set by UpdateProfession and OccupationDataCacheAsync.
        /// </summary>
        public string CmdARNamePlaceholderText;
        public string CmdARProfessionButtonText;
        /// <summary>
        /// A non-empty Name or TaxNumber here is what lets GetEmployersAsync skip the employer
        /// fetch and the popup.
        /// </summary>
        public GetOpeningEmployerResult EmployerData;
        /// <summary>
        /// Candidates the popup offers; this becomes null when the service result has no Employers
        /// collection.
        /// </summary>
        public List<Employers> TempEmployers;
        /// <summary>
        /// Raised when the fetched list has zero or several entries, and at most once while
        /// WillPopUpAppear stays false afterwards.
        /// </summary>
        public EventHandler ShowEmployerSelectionPopupEvent;
        #endregion

        public override string AnalyticsScreenName
        {
            get { return AnalyticsEvents.CmdAccessRequestNav; }
        }

        #region Text Properties
        public string CmdPopUpEmployerTitle => LanguageService["Message_cmd_popUp_employer_title", "!Seleccionar a sua entidade patronal principal!", TextResource.MESSAGE];
        public string CmdPopUpEmployerChooseButtonText => LanguageService["Controls_cmd_popUp_employer_choose", "!Escolher!", TextResource.CONTROLS].ToUpper();
        public string CmdPopUpEmployerCancelButtonText => LanguageService["Controls_cmd_popUp_employer_cancel", "!Cancelar!", TextResource.CONTROLS].ToUpper();
        public string CmdARInfoText => LanguageService["Message_cmd_ar_info", "!Poderá editar os dados, caso não estejam correctos.!", TextResource.MESSAGE];
        private string DefaultCompanyNameText => LanguageService["Message_cmd_ar_nameplaceholder", "!Nome da empresa!", TextResource.MESSAGE];
        /// <summary>
        /// Mandatory form of the placeholder, e.g. "X" becomes "X *", matching the asterisk
        /// convention of the disclaimer text.
        /// </summary>
        private string DefaultCompanyNameMandatoryText => DefaultCompanyNameText + " *";
        public string CmdARNIPCPlaceholderText => LanguageService["Message_cmd_ar_nipcplaceholder", "!NIPC!", TextResource.MESSAGE];
        public string CmdARProfessionText => LanguageService["Message_cmd_ar_profession", "!A minha profissão é... *!", TextResource.MESSAGE];
        public string CmdARDisclaimerText => LanguageService["Message_cmd_ar_disclaimer", "!* Obrigatório para prosseguir!", TextResource.MESSAGE];
        public string CmdARContinueButtonText => LanguageService["Controls_cmd_access_request_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();
        private string DefaultProfessionText => LanguageService["Controls_cmd_ar_professionbutton", "!Seleccionar a sua profissão!", TextResource.CONTROLS];
        /// <summary>
        /// Table of no-income professions; IsNoIncomeOccupation matches against its values, not its
        /// keys.
        /// </summary>
        private Dictionary<string, string> NoMandatoryNipcJobs => LanguageService[TextResource.VALORES_PROFISSOES_SEM_RENDIMENTOS];
        #endregion

        public int CompanyNameCharacterLimit { get => 52; }
        public int NIPCCharacterLimit { get => 9; }

        #region Lifecycle management
        /// <summary>
        /// Cleared once an employer is settled or the popup has been raised, so a later
        /// ViewDidAppear does not reopen the popup.
        /// </summary>
        public bool WillPopUpAppear = true;

        /// <summary>
        /// Default texts are set so the view has values before ViewDidLoad finishes; the employer
        /// list starts empty rather than null.
        /// </summary>
        public CmdACAccessRequestViewModel()
        {
            CmdARProfessionButtonText = DefaultProfessionText;
            CmdARNamePlaceholderText = DefaultCompanyNameMandatoryText;
            TempEmployers = new List<Employers>();
        }

        /// <summary>
        /// The indicator shown here is not hidden in this method; the helpers' error paths or the
        /// later GetEmployersAsync call hide it. Employer is resolved before occupation, then every
        /// bound text is refreshed.
        /// </summary>
        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            await EmployerDataCacheAsync();
            await OccupationDataCacheAsync();

            RaiseAllPropertiesChanged();
        }

        public override async void ViewDidAppear()
        {
            base.ViewDidAppear();
            await GetEmployersAsync();
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacaccessrequest");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Exits early when an employer is already known on EmployerData or in the cache. Otherwise
        /// it fetches candidates, adopts a lone one automatically, and raises the popup event for
        /// any other count.
        /// </summary>
        public async Task GetEmployersAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            // EmployerData is null when the load-time lookup failed; a blank instance lets the
            // checks below proceed.
            if (EmployerData == null)
            {
                EmployerData = new GetOpeningEmployerResult { Name = string.Empty, TaxNumber = string.Empty };
            }
            // Either field alone counts as a known employer: a TaxNumber with an empty Name still
            // suppresses the popup.
            if (!string.IsNullOrEmpty(EmployerData.Name) || !string.IsNullOrEmpty(EmployerData.TaxNumber))
            {
                WillPopUpAppear = false;
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                return;
            }
            if (!string.IsNullOrEmpty(EvreTor.Instance.CmdCache.EmployerName))
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                return;
            }
            GetEmployerAmaResult employersResult = await EmployersService.Invoke();
            if (employersResult == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnspecifiedError();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical,
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdAccessRequestNav, AnalyticsEvents.CmdGetEmployerDataError));
                WillPopUpAppear = false;
                return;
            }
            TempEmployers = employersResult.Employers?.ToList();
            if (TempEmployers == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                WillPopUpAppear = false;
                return;
            }
            // With one candidate there is nothing to choose, so it is copied into EmployerData and
            // cached with its name upper-cased.
            if (TempEmployers.Count == 1)
            {
                EmployerData.Name = TempEmployers[0].Name;
                EmployerData.TaxNumber = TempEmployers[0].TaxNumber;
                UpdateEmployerCache();
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                WillPopUpAppear = false;
                return;
            }
            if (WillPopUpAppear)
            {
                ShowEmployerSelectionPopupEvent?.Invoke(this, EventArgs.Empty);
                WillPopUpAppear = false;
            }
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }
        #endregion
        #region Command implementations
        /// <summary>
        /// Pushes EmployerData into the cache and rebuilds the profession texts from the cached
        /// occupation before refreshing bindings.
        /// </summary>
        public void UpdateUserInformation()
        {
            UpdateEmployerCache();
            UpdateProfession();
            RaiseAllPropertiesChanged();
        }

        public void GoToCmdSelectProfession() => NavigationService.GoToCmdACProfessionPicker();

        /// <summary>
        /// The cache holds the name upper-cased, e.g. "abc lda" is stored as "ABC LDA"; a null
        /// EmployerData leaves the cache untouched.
        /// </summary>
        public void UpdateEmployerCache()
        {
            if (EmployerData != null)
            {
                EvreTor.Instance.CmdCache.EmployerName = EmployerData.Name?.ToUpper();
                EvreTor.Instance.CmdCache.EmployerTaxNumber = EmployerData?.TaxNumber;
            }
        }

        /// <summary>
        /// The company name loses its mandatory asterisk only when the cached occupation is a
        /// no-income profession.
        /// </summary>
        public void UpdateProfession()
        {
            var profession = EvreTor.Instance.CmdCache.SelectedOccupation?.Description;
            CmdARProfessionButtonText = string.IsNullOrEmpty(profession) ? DefaultProfessionText : profession;
            CmdARNamePlaceholderText = IsNoIncomeOccupation(profession) ? DefaultCompanyNameText : DefaultCompanyNameMandatoryText;
        }

        /// <summary>
        /// Rules: an occupation is required. For no-income occupations, an empty NIF passes and a
        /// non-empty one must be valid. For all others, an employer name is required and a
        /// non-empty NIF must be valid. E.g. occupation set, name present, empty NIF gives true;
        /// the same with an invalid NIF gives false.
        /// </summary>
        public bool HasRequiredFields()
        {
            var occupation = EvreTor.Instance.CmdCache.SelectedOccupation;
            if (occupation == null)
            {
                return false;
            }

            var nif = EvreTor.Instance.CmdCache.EmployerTaxNumber;
            if (IsNoIncomeOccupation(occupation.Description))
            {
                return string.IsNullOrEmpty(nif) || DorroVan.VMValidations.IsValidNif(nif);
            }

            var employerName = EvreTor.Instance.CmdCache.EmployerName;

            if (string.IsNullOrEmpty(employerName))
            {
                return false;
            }

            if (string.IsNullOrEmpty(nif))
            {
                return true;
            }

            return DorroVan.VMValidations.IsValidNif(nif);
        }

        /// <summary>
        /// Only the description is upper-cased, so table values match only if stored in upper case;
        /// null or empty is never a no-income occupation.
        /// </summary>
        private bool IsNoIncomeOccupation(string occupation) => !string.IsNullOrEmpty(occupation) && NoMandatoryNipcJobs.ContainsValue(occupation.ToUpper());
        #endregion
        #region Inherited Methods
        /// <summary>
        /// Saves occupation, then employer, each under the cached process id. Both results are
        /// checked only after both calls, so the employer save runs even when the occupation save
        /// failed. Success logs the move to the branch screen and advances.
        /// </summary>
        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            var selectedOccupation = EvreTor.Instance.CmdCache.SelectedOccupation;
            var setOccupationRequest = new SaveOpeningOccupationRequest
            {
                ProcessId = await EvreTor.Instance.CmdCache.GetProcessId(false, false),
                OccupationId = selectedOccupation.OccupationId,
            };
            var occupationResult = await SaveOpeningOccupationService.Invoke(setOccupationRequest);

            var setEmployerRequest = new SaveOpeningEmployerRequest
            {
                ProcessId = await EvreTor.Instance.CmdCache.GetProcessId(false, false),
                Name = EvreTor.Instance.CmdCache.EmployerName,
                TaxNumber = EvreTor.Instance.CmdCache.EmployerTaxNumber,
            };
            var employerResult = await SaveOpeningEmployerService.Invoke(setEmployerRequest);
            if (!occupationResult || !employerResult)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnspecifiedError();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical,
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdAccessRequestNav, AnalyticsEvents.CmdEmployerOrOccupationError));
                return;
            }
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdAccessRequestNav, AnalyticsEvents.CmdBranchNav);
            NavigationService.GoToCmdAccountCreationNextPage();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// A cached employer name means the employer was resolved earlier, so the service is
        /// skipped. Otherwise the server's stored employer is loaded, and a non-empty name or tax
        /// number is cached and disables the popup.
        /// </summary>
        private async Task EmployerDataCacheAsync()
        {
            if (!string.IsNullOrEmpty(EvreTor.Instance.CmdCache.EmployerName))
            {
                EmployerData = new GetOpeningEmployerResult
                {
                    Name = EvreTor.Instance.CmdCache.EmployerName,
                    TaxNumber = EvreTor.Instance.CmdCache.EmployerTaxNumber,
                };
                return;
            }

            EmployerData = await OpeningEmployerService.Invoke();
            // On failure EmployerData stays null; GetEmployersAsync later swaps in a blank one.
            if (EmployerData == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnspecifiedError();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical,
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdAccessRequestNav, AnalyticsEvents.CmdOpeningEmployerDataError));
                return;
            }

            if (!string.IsNullOrEmpty(EmployerData.Name) || !string.IsNullOrEmpty(EmployerData.TaxNumber))
            {
                UpdateEmployerCache();
                WillPopUpAppear = false;
            }
        }

        /// <summary>
        /// A non-null Occupations list is taken as occupations already loaded, so texts are rebuilt
        /// from the cached selection without calling the service.
        /// </summary>
        private async Task OccupationDataCacheAsync()
        {
            if (EvreTor.Instance.CmdCache.Occupations != null)
            {
                UpdateProfession();
                return;
            }
            var occupationResult = await OpeningOccupationService.Invoke();
            if (occupationResult == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnspecifiedError();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical,
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdAccessRequestNav, AnalyticsEvents.CmdOpeningOccupationError));
                return;
            }
            // The server's stored occupation becomes the cached selection only when it has a name,
            // so HasRequiredFields still fails when none is stored.
            var occupationName = occupationResult.OccupationName;
            CmdARProfessionButtonText = string.IsNullOrEmpty(occupationName) ? DefaultProfessionText : occupationName;
            CmdARNamePlaceholderText = IsNoIncomeOccupation(occupationName) ? DefaultCompanyNameText : DefaultCompanyNameMandatoryText;
            if (!string.IsNullOrEmpty(occupationName))
            {
                var occupation = new Occupation
                {
                    OccupationId = occupationResult.OccupationId,
                    Description = occupationResult.OccupationName,
                };
                EvreTor.Instance.CmdCache.SelectedOccupation = occupation;
            }
        }
        #endregion
    }
}
