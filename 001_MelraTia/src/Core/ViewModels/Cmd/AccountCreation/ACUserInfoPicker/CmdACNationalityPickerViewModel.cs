/*
 * Drives a searchable list of localities during account creation, whose pick is stored as the
 * council. Counties are fetched once through CouncilsService, sorted by Description and kept in
 * CmdCache.Counties, and their descriptions are copied into CompleteDataSource and DataSource. A
 * pick is matched back to a County by description and written to CmdCache.SelectedCouncil, the
 * same field the country picker clears when the country changes, then OnCellPickedEvent is raised.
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
    public class CmdACNationalityPickerViewModel : CmdACBaseUserInfoPickerViewModel
    {
        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.CmdNationalityPickerNav;
            }
        }

        public override string InfoText
        {
            get
            {
                return LanguageService[
                   "Message_cmd_infopickerinfo1",                    
                   "!Escolha o seu local de nascimento a partir da lista. Em alternativa, use o botão de pesquisa.!",
                   TextResource.MESSAGE
               ];
            }
        }

        public override bool HasSearch
        {
            get { return true; }
        }        

        /// <summary>
        /// The base load completes before the title is set and the county list is loaded.
        /// </summary>
        public async override Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            Title = LanguageService["Message_cmd_infopickertitlelocal", "!Lista de Localidades!", TextResource.MESSAGE];
            await LoadCountiesAsync();
        }

        public override void ViewWillAppear()
        {
            // The location identifier is assigned before base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacnationalitypicker");
            base.ViewWillAppear();
        }

        private async Task LoadCountiesAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            // Fetching happens only while the cache is empty; on a null result or an exception the
            // cache stays null, so the next load retries.
            if (EvreTor.Instance.CmdCache.Counties == null)
            {
                try
                {
                    GetCouncilsResult counties = await CouncilsService.Invoke();

                    // The failure is reported under CmdNationalityPickerNav, which is also the
                    // value AnalyticsScreenName returns here.
                    if (counties == null)
                    {
                        EvreTor.Instance.AlertsService.HideServiceProcessing();

                        EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, 
                            AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdNationalityPickerNav, AnalyticsEvents.CmdUnspecifiedError));

                        NavigationService.GoToCmdUnspecifiedError();
                        return;
                    }
                    else
                    {
                        List<County> countiesAuxList = counties.Counties?.ToList();
                        // Culture-aware, case-insensitive sort on Description, which is the text
                        // shown in the list.
                        countiesAuxList.Sort((County c1, County c2) => String.Compare(c1.Description, c2.Description, StringComparison.InvariantCultureIgnoreCase));
                        EvreTor.Instance.CmdCache.Counties = countiesAuxList;
                        counties = null;
                        countiesAuxList = null;
                    }
                }
                catch (Core.HttpRequests.API.ApiClient.ApiClientException asyncException)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();

                    NavigationService.GoToCmdUnspecifiedError();
                    return;
                }
                finally
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                }
            }

            // Both properties start with the same descriptions, in cached sorted order.
            CompleteDataSource = EvreTor.Instance.CmdCache.Counties.Select(i => i.Description).ToList();
            DataSource = CompleteDataSource;

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            RaiseAllPropertiesChanged();
        }

        public override void OnCellPicked(int index)
        {
            /**
             * Sometimes index is wrong. To avoid malfunctiong, the county is selected based on it's name, not on the index received.
             * DataSource cannot be used. It's not the list where the country comes from. 
             * One example: Nat > Ken ("q" was on the search bar)
             */
            string countyDescription = DataSource[index];;
            // Matching is ordinal and case-insensitive on Description; with no match Find gives
            // null, which replaces any earlier SelectedCouncil.
            County selectedCountry = EvreTor.Instance.CmdCache.Counties.Find(c => String.Compare(c.Description, countyDescription, StringComparison.OrdinalIgnoreCase) == 0);
            EvreTor.Instance.CmdCache.SelectedCouncil = selectedCountry;            

            // Raised after SelectedCouncil is written, so listeners see the new value.
            OnCellPickedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
