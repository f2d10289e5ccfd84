/*
 * Drives the account-creation step that collects nationality, tax obligations, birthplace and
 * civil status. On load it reads each saved answer from its opening service in turn, seeding the
 * switches, button labels and the shared EvreTor.Instance.CmdCache, and a null result sends the
 * user to the generic error screen. Pickers write their choices into CmdCache, and UpdateUserInfo
 * copies them back into the labels and HasRequiredFields. NavigateNextAsync saves nationality and
 * tax answers first, stops at the creation-failed screen if either is set, and only then saves
 * birthplace and civil status.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    public class CmdACKnowUserViewModel : CmdBaseViewModel
    {

        /// <summary>
        /// These labels start as default texts and are replaced by the chosen values.
        /// IsBirthCountryPT compares the nationality label against the default text and PTLabel.
        /// </summary>
        public string CmdKnowUserNationalityInfoButtonText, CmdKnowUserCouncilInfoButtonText, CmdKnowUserCivilStatusButtonText;
        /// <summary>
        /// IsForeign and HasTaxObligations mirror the values written into CmdCache by the
        /// Update*State methods; HasRequiredFields is set only by UpdateUserInfo.
        /// </summary>
        public bool IsForeign, HasTaxObligations, HasRequiredFields;
        /// <summary>
        /// Typed council name, used as the county name when the cached council has no description.
        /// </summary>
        public string TypedCouncil;

        public override string AnalyticsScreenName
        {
            get { return AnalyticsEvents.CmdKnowMoreNav; }
        }

        public string CmdKnowUserInfoText
        {
            get
            {
                return LanguageService["Message_cmd_ku_info", "!O Banco Exemplo está empenhado em cumprir os seus deveres no tratamento e protecção dos seus dados pessoais.!", TextResource.MESSAGE];
            }
        }

        public string CmdKnowUserNationalitySwitchText
        {
            get
            {
                return LanguageService["Message_cmd_ku_nationalityswitch", "!Possuo outra nacionalidade além da Portuguesa.!", TextResource.MESSAGE];
            }
        }

        public string CmdKnowUserHasObligationsSwitchText
        {
            get
            {
                return LanguageService["Message_cmd_ku_taxobligations_switch", "!Obrigações fiscais noutro país!", TextResource.MESSAGE];
            }
        }


        public string CmdKnowUserNationalityInfoText
        {
            get
            {
                return LanguageService["Message_cmd_ku_nationalityinfo", "!Sou natural de... *!", TextResource.MESSAGE];
            }
        }

        public string CmdKnowUserCivilStatusText
        {
            get
            {
                return LanguageService["Message_cmd_ku_civilstate", "!Eu sou... *!", TextResource.MESSAGE];
            }
        }

        public string CmdKnowUserDisclamerText
        {
            get
            {
                return LanguageService["Message_cmd_ku_disclamer", "!* Obrigatório para prosseguir!", TextResource.MESSAGE];
            }
        }

        public string CmdKnowUserContinueButtonText
        {
            get
            {
                return LanguageService["Controls_cmd_ku_continuebutton", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();
            }
        }

        public string DefaultNationalityText
        {
            get
            {
                return LanguageService["Controls_cmd_ku_countryinfobutton", "!Seleccionar o seu país!", TextResource.CONTROLS];
            }
        }

        public string DefaultCouncilStateText
        {
            get
            {
                // The trailing asterisk marks this field as required, the same marker the
                // disclaimer text uses.
                return LanguageService["Controls_cmd_ku_councilinfobutton", "!Seleccionar o seu concelho/localidade!", TextResource.CONTROLS] + " *";
            }
        }

        private string DefaultCivilStateText
        {
            get
            {
                return LanguageService["Controls_cmd_ku_civilstatebutton", "!Seleccionar o seu estado civil!", TextResource.CONTROLS];
            }
        }

        public string PTLabel
        {
            // Fixed text that is not localized; IsBirthCountryPT compares the nationality label
            // against it, ignoring case.
            get { return "Portugal"; }
        }

        public int CouncilCharacterLimit
        {
            // Fixed at 50; nothing in this class checks TypedCouncil against it.
            get { return 50; }
        }


        public CmdACKnowUserViewModel() : base()
        {
            CmdKnowUserNationalityInfoButtonText = DefaultNationalityText;
            CmdKnowUserCivilStatusButtonText = DefaultCivilStateText;
            CmdKnowUserCouncilInfoButtonText = DefaultCouncilStateText;

            // Starts as not foreign, so CmdCache.IsPortuguese is true before the saved answer
            // loads.
            UpdateNationalityState(false);
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            try
            {
                EvreTor.Instance.AlertsService.ShowServiceProcessing();
                // The loads run one after another. A null result in any of them throws, which
                // skips the remaining loads and the property refresh.
                await UpdateInitialNationalityStateAsync();
                await UpdateInitialTaxObligationsAsync();
                await UpdateInitialBirthplaceAsync();
                await UpdateInitialCivilStateAsync();

                RaiseAllPropertiesChanged();
            }
            catch
            {
                // Any exception from the loads, including the plain Exception thrown on a null
                // result, is reported as a technical error and opens the generic error screen.
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdKnowMoreNav, AnalyticsEvents.CmdUnspecifiedError));
                NavigationService.GoToCmdUnspecifiedError();
            }
            finally
            {
                // Runs on both success and failure, so the spinner shown at the start is hidden
                // either way.
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdknowuser");
            base.ViewWillAppear();
        }

        public void UpdateUserInfo()
        {
            // The null-conditional reads turn a missing country or council into null, which the
            // IsNullOrEmpty checks below treat the same as empty.
            var naturalityText = EvreTor.Instance.CmdCache.SelectedCountry?.Name;
            var councilText = EvreTor.Instance.CmdCache.SelectedCouncil?.Description;
            var status = EvreTor.Instance.CmdCache.SelectedCivilStatus;

            CmdKnowUserNationalityInfoButtonText = string.IsNullOrEmpty(naturalityText) ? DefaultNationalityText : naturalityText;
            CmdKnowUserCouncilInfoButtonText = string.IsNullOrEmpty(councilText) ? DefaultCouncilStateText : councilText;
            TypedCouncil = councilText;
            CmdKnowUserCivilStatusButtonText = string.IsNullOrEmpty(status) ? DefaultCivilStateText : status;

            // True only when the council, civil status and country name are all non-empty; a
            // chosen country and council with an empty status gives false.
            HasRequiredFields = !string.IsNullOrEmpty(councilText) && !string.IsNullOrEmpty(status) && !string.IsNullOrEmpty(naturalityText);
        }

        public void UpdateCouncilState(string councilName)
        {
            TypedCouncil = councilName;

            // When no council is cached, this creates one holding only the description; otherwise
            // it edits the cached council in place, so any ids from an earlier choice stay with
            // the new name.
            if (EvreTor.Instance.CmdCache.SelectedCouncil == null)
            {
                EvreTor.Instance.CmdCache.SelectedCouncil = new County()
                {
                    Description = councilName
                };
            }
            else
            {
                EvreTor.Instance.CmdCache.SelectedCouncil.Description = councilName;
            }
        }

        public void UpdateNationalityState(bool isForeign)
        {
            // The cache stores the inverse flag, so a foreign value of true sets IsPortuguese to
            // false.
            EvreTor.Instance.CmdCache.IsPortuguese = !isForeign;
            IsForeign = isForeign;
        }

        public void UpdateTaxObligationsState(bool hasObligations)
        {
            EvreTor.Instance.CmdCache.HasTaxObligations = hasObligations;
            HasTaxObligations = hasObligations;
        }

        /// <summary>
        /// Clears to an empty string rather than null.
        /// </summary>
        public void ResetTypedCouncil() => TypedCouncil = string.Empty;

        public void GoToSelectCountry() => NavigationService.GoToCmdACCountryPicker();
        public void GoToSelectNaturality() => NavigationService.GoToCmdACBirthPlacePicker();
        public void GoToSelectCivilStatus() => NavigationService.GoToCmdACCivilStatusPicker();

        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            // The same process id is sent with all four save requests below.
            string processId = await EvreTor.Instance.CmdCache.GetProcessId(resetId: false, useOnlyCache: true);

            SaveOpeningNationalityRequest nationalityRequest = new SaveOpeningNationalityRequest()
            {
                AnotherNationality = IsForeign,
                ProcessId = processId
            };
            bool nationalityResult = await SaveOpeningNationalityService.Invoke(nationalityRequest);


            SaveOpeningTaxObligationsRequest taxObligationsRequest = new SaveOpeningTaxObligationsRequest()
            {
                HasTaxObligations = HasTaxObligations,
                ProcessId = processId
            };
            // Both saves are sent before either result is checked, so the tax answer is saved even
            // if the nationality save failed.
            bool taxObligationsResult = await SaveOpeningTaxObligationsService.Invoke(taxObligationsRequest);

            if (!nationalityResult || !taxObligationsResult)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            // Another nationality or tax obligations elsewhere end the flow at the creation-failed
            // screen, after both answers have been saved.
            if (IsForeign || HasTaxObligations)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                NavigationService.GoToCmdCreationFailedError();
                return;
            }

            var country = EvreTor.Instance.CmdCache.SelectedCountry;
            var county = EvreTor.Instance.CmdCache.SelectedCouncil;
            var countyName = county?.Description;
            // Falls back to TypedCouncil when the cached council has no description, and to an
            // empty string when both are empty.
            if (string.IsNullOrEmpty(countyName))
            {
                countyName = string.IsNullOrEmpty(TypedCouncil) ? string.Empty : TypedCouncil;
            }

            // County and district ids and the district name are null when no council is cached;
            // only the county name has a fallback.
            SaveOpeningBirthplaceRequest birthplaceRequest = new SaveOpeningBirthplaceRequest()
            {
                CountryId = country.Id,
                CountryName = country.Name,
                CountyId = county?.CountyId,
                CountyName = countyName,
                DistrictId = county?.DistrictId,
                DistrictName = county?.DistrictName,
                ProcessId = processId
            };
            bool birthplaceResult = await SaveOpeningBirthplaceService.Invoke(birthplaceRequest);


            SaveOpeningCivilStatusRequest civilStateRequest = new SaveOpeningCivilStatusRequest()
            {
                ProcessId = processId,
                Status = EvreTor.Instance.CmdCache.SelectedCivilStatus
            };
            // Status holds whatever the picker or the initial load stored, which is an empty
            // string when nothing was saved.
            bool civilStateResult = await SaveOpeningCivilStatusService.Invoke(civilStateRequest);

            // The spinner is hidden before the results are checked, so it is gone on both the
            // error and the success paths.
            EvreTor.Instance.AlertsService.HideServiceProcessing();

            if (!birthplaceResult || !civilStateResult)
            {
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdKnowMoreNav, AnalyticsEvents.CmdUnspecifiedError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            // Reports the move from this screen to the access-request screen before navigating on.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdKnowMoreNav, AnalyticsEvents.CmdAccessRequestNav);
            NavigationService.GoToCmdAccountCreationNextPage();
        }

        private async Task UpdateInitialNationalityStateAsync()
        {
            GetOpeningNationalityResult result = await OpeningNationalityService.Invoke();
            if (result == null)
            {
                throw new System.Exception();
            }

            // Goes through UpdateNationalityState so that the field and CmdCache.IsPortuguese stay
            // in step.
            UpdateNationalityState(result.HasAnotherNationality);
        }

        private async Task UpdateInitialTaxObligationsAsync()
        {
            GetOpeningTaxObligationsResult result = await OpeningTaxObligationsService.Invoke();
            if (result == null)
            {
                throw new System.Exception();
            }

            UpdateTaxObligationsState(result.HasTaxObligations);
        }

        private async Task UpdateInitialBirthplaceAsync()
        {
            GetOpeningBirthplaceResult result = await OpeningBirthplaceService.Invoke();
            if (result == null)
            {
                throw new System.Exception();
            }

            // An empty saved country shows the default label and leaves CmdCache.SelectedCountry
            // as it was.
            if (string.IsNullOrEmpty(result.CountryName))
            {
                CmdKnowUserNationalityInfoButtonText = DefaultNationalityText;
            }
            else
            {
                CmdKnowUserNationalityInfoButtonText = result.CountryName;
                Country country = new Country()
                {
                    Id = result.CountryId,
                    Name = result.CountryName,
                };
                EvreTor.Instance.CmdCache.SelectedCountry = country;
            }

            if (string.IsNullOrEmpty(result.CountyName))
            {
                CmdKnowUserCouncilInfoButtonText = DefaultCouncilStateText;
            }
            else
            {
                CmdKnowUserCouncilInfoButtonText = result.CountyName;
                TypedCouncil = result.CountyName;
                // Rebuilt with the ids returned by the service, so the later birthplace save can
                // send them back.
                County council = new County()
                {
                    CountyId = result.CountyId,
                    Description = result.CountyName,
                    DistrictId = result.DistrictId,
                    DistrictName = result.DistrictName
                };
                EvreTor.Instance.CmdCache.SelectedCouncil = council;
            }
        }

        private async Task UpdateInitialCivilStateAsync()
        {
            GetOpeningCivilStatusResult result = await OpeningCivilStatusService.Invoke();
            if (result == null)
            {
                throw new System.Exception();
            }

            CmdKnowUserCivilStatusButtonText = string.IsNullOrEmpty(result.Status) ? DefaultCivilStateText : result.Status;
            // Stores an empty string instead of null, so UpdateUserInfo and the civil status save
            // both see an empty status.
            EvreTor.Instance.CmdCache.SelectedCivilStatus = string.IsNullOrEmpty(result.Status) ? string.Empty : result.Status;
        }

        public bool IsBirthCountryPT()
        {
            // True when no country has been chosen yet, because the label is still the default, or
            // when the label is Portugal in any case: PORTUGAL gives true, Spain gives false.
            return CmdKnowUserNationalityInfoButtonText.Equals(DefaultNationalityText, System.StringComparison.OrdinalIgnoreCase) || CmdKnowUserNationalityInfoButtonText.Equals(PTLabel, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
