/*
 * Drives a searchable list from which the user picks a profession during account creation.
 * Occupations are fetched once through OccupationsService, sorted by Description and kept in
 * CmdCache.Occupations, so later loads reuse them. Their descriptions fill CompleteDataSource and
 * DataSource, and a pick is matched back to an Occupation by description and stored in
 * CmdCache.SelectedOccupation before OnCellPickedEvent is raised.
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
    public class CmdACProfessionPickerViewModel : CmdACBaseUserInfoPickerViewModel
    {
        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.CmdProfessionPickerNav;
            }
        }

        public override string InfoText
        {
            get
            {
                return LanguageService[
                   "Message_cmd_infopickerinfo3",                    
                   "!Escolha a sua profissão a partir da lista. Em alternativa, use o botão de pesquisa.!",
                   TextResource.MESSAGE
               ];
            }
        }

        public override bool HasSearch
        {
            get { return true; }
        }

        /// <summary>
        /// The base load completes first, then the title is set and the occupation load is awaited.
        /// </summary>
        public async override Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            Title = LanguageService[
                "Message_cmd_infopickertitle1",                 
                "!Lista de profissões!",
                TextResource.MESSAGE
            ];

            await LoadProfessionsAsync();
        }

        public override void ViewWillAppear()
        {
            // The location identifier is assigned before base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacprofessionpicker");
            base.ViewWillAppear();
        }

        private async Task LoadProfessionsAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            // The request runs only while the cache is empty; on failure the cache stays null, so
            // the next load retries.
            if (EvreTor.Instance.CmdCache.Occupations == null)
            {
                GetOccupationsResult occupations;	
                try
                {
                    occupations = await OccupationsService.Invoke();

                    // A null result hides the spinner, reports the error under
                    // CmdProfessionPickerNav and opens the generic error screen.
                    if (occupations == null)
                    {
                        EvreTor.Instance.AlertsService.HideServiceProcessing();

                        EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, 
                            AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdProfessionPickerNav, AnalyticsEvents.CmdUnspecifiedError));

                        NavigationService.GoToCmdUnspecifiedError();
                        return;
                    }
                    else
                    {
                        List<Occupation> occupationsAuxList = occupations.Occupations?.ToList();
                        // Unlike the culture-aware sort in the other pickers, this one compares
                        // case-folded character codes, so an accented initial such as "Ótico"
                        // sorts after "Zoólogo", because Ó has a higher code than Z.
                        occupationsAuxList.Sort((Occupation o1, Occupation o2) => String.Compare(o1.Description, o2.Description, StringComparison.OrdinalIgnoreCase));

                        EvreTor.Instance.CmdCache.Occupations = occupationsAuxList;
                        occupations = null;
                        occupationsAuxList = null;
                    }
                }
                catch (Core.HttpRequests.API.ApiClient.ApiClientException asyncException)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();

                    EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, 
                        AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdProfessionPickerNav, AnalyticsEvents.CmdUnspecifiedError));

                    NavigationService.GoToCmdUnspecifiedError();
                    return;
                }
            }

            // If the service threw an ApiClientException, the catch above navigates to the
            // error screen and returns before this point.
            CompleteDataSource = EvreTor.Instance.CmdCache.Occupations.Select(o => o.Description).ToList();
            // Both lists start out identical, in the cached sorted order.
            DataSource = CompleteDataSource;

            EvreTor.Instance.AlertsService.HideServiceProcessing();
            // Bindings are notified after the lists are set and the spinner is hidden.
            RaiseAllPropertiesChanged();
        }

        public override void OnCellPicked(int index)
        {
            /**
             * Sometimes index is wrong. To avoid malfunctiong, the occupation is selected based on it's name, not on the index received.
             */
            string occupationDescription = DataSource[index];
            // Matching is ordinal and case-insensitive; Find returns the first match, or null,
            // which is then stored as the selection.
            Occupation occupation = EvreTor.Instance.CmdCache.Occupations.Find(o => String.Compare(o.Description, occupationDescription, StringComparison.OrdinalIgnoreCase) == 0);
            EvreTor.Instance.CmdCache.SelectedOccupation = occupation;           

            // Raised after SelectedOccupation is written, so listeners read the new value.
            OnCellPickedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
