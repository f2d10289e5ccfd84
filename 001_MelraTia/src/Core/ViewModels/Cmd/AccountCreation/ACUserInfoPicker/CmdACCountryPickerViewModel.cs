/*
 * Drives a searchable list from which the user picks a country during account creation. On load,
 * countries are fetched once through CountriesService, sorted by name and kept in the shared
 * CmdCache, so later loads of this screen reuse them without a request. The names are then copied
 * into CompleteDataSource and DataSource for display. A pick is resolved back to a Country by name
 * and written to CmdCache.SelectedCountry, clearing SelectedCouncil (set by the nationality
 * picker) when the country changes, and then OnCellPickedEvent is raised.
 */
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.ACUserInfoPicker
{
    public class CmdACCountryPickerViewModel : CmdACBaseUserInfoPickerViewModel
    {
        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.CmdACCountryPickerNav;
            }
        }

        public override string InfoText
        {
            get
            {
                return LanguageService[
                   "Message_cmd_infopickerinfo4",                    
                   "!Escolha o seu país de nascimento a partir da lista. Em alternativa, use o botão de pesquisa.!",
                   TextResource.MESSAGE
               ];
            }
        }

        public override bool HasSearch
        {
            get { return true; }
        }

        /// <summary>
        /// The base load runs first, then the title is set, and the list load is awaited last, so
        /// ViewDidLoad completes only after the data source is filled or the error screen has been
        /// opened.
        /// </summary>
        public async override Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            Title = LanguageService[
                "Message_cmd_infopickertitlecountries",                
                "!Lista de Países!",
                TextResource.MESSAGE
            ];

            await LoadCountriesAsync();
        }

        public override void ViewWillAppear()
        {
            // The location identifier is assigned before base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("cmdaccountrypicker");
            base.ViewWillAppear();
        }

        private async Task LoadCountriesAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            // The request runs only while the cache is empty; a null result or an
            // ApiClientException returns before the cache is written, so the next load tries
            // again.
            if (EvreTor.Instance.CmdCache.Countries == null)
            {
                try
                {
                    GetCountriesResult countries = await CountriesService.Invoke();

                    // A null result is treated as a failure: the spinner is hidden, the error is
                    // reported and the user is sent to the generic error screen. Both report calls
                    // carry the same screen name, since AnalyticsScreenName returns
                    // CmdACCountryPickerNav.
                    if (countries == null)
                    {
                        EvreTor.Instance.AlertsService.HideServiceProcessing();

                        EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, 
                            AnalyticsEvents.GetErrorInfo(AnalyticsScreenName, AnalyticsEvents.CmdUnspecifiedError));

                        NavigationService.GoToCmdUnspecifiedError();

                        EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical, 
                            AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdACCountryPickerNav, AnalyticsEvents.CmdUnspecifiedError));

                        return;
                    }
                    else
                    {
                        List<Country> countriesAuxList = countries.Countries?.ToList();
                        // Culture-aware, case-insensitive sort, so "Angola", "brasil", "Chile"
                        // keep alphabetic order despite the lower-case b; this is also the order
                        // in which names are shown.
                        countriesAuxList.Sort((Country c1, Country c2) => 
                            String.Compare(c1.Name, c2.Name, StringComparison.InvariantCultureIgnoreCase));

                        EvreTor.Instance.CmdCache.Countries = countriesAuxList;
                        countries = null;
                        countriesAuxList = null;
                    }
                }
                catch (Core.HttpRequests.API.ApiClient.ApiClientException asyncException)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();

                    EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical,
                        AnalyticsEvents.GetErrorInfo(AnalyticsScreenName, AnalyticsEvents.CmdUnspecifiedError));

                    NavigationService.GoToCmdUnspecifiedError();
                    return;
                }
            }

            // Both properties start out holding the same list of names, in the cached sorted
            // order.
            CompleteDataSource = EvreTor.Instance.CmdCache.Countries.Select(i => i.Name).ToList();
            DataSource = CompleteDataSource;

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // Bindings are notified after both lists are assigned and the spinner is hidden.
            RaiseAllPropertiesChanged();
        }

        public override void OnCellPicked(int index)
        {
            /**
             * Sometimes index is wrong. To avoid malfunctiong, the country is selected based on it's name, not on the index received.
             * DataSource cannot be used. It's not the list where the country comes from.
             */
            string countryName = DataSource[index];
            // The picked name is matched against the cache with an ordinal, case-insensitive
            // comparison; Find returns the first match, or null when none matches, and that null
            // is then stored as the selection.
            Country selectedCountry = EvreTor.Instance.CmdCache.Countries.Find(c => String.Compare(c.Name, countryName, StringComparison.OrdinalIgnoreCase) == 0);            
            Country previousSelectedCountry = EvreTor.Instance.CmdCache.SelectedCountry;
            // Example: previous "Portugal", new "Espanha" clears SelectedCouncil; new "PORTUGAL",
            // or a first pick with no previous country, keeps it.
            if (selectedCountry != null && previousSelectedCountry != null && !selectedCountry.Name.Equals(previousSelectedCountry.Name, StringComparison.OrdinalIgnoreCase)) //next screen attribute change
            {
                EvreTor.Instance.CmdCache.SelectedCouncil = null;
            }

            EvreTor.Instance.CmdCache.SelectedCountry = selectedCountry;            

            // Raised only after the cache holds the new selection, so listeners read the updated
            // value.
            OnCellPickedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
