/*
 * Shows the civil status list for account creation as a picker without search. On load it fetches
 * the status descriptions once through CivilStatusService, sorts them and keeps them in the shared
 * EvreTor.Instance.CmdCache, so later visits reuse the cached list without another request. The
 * cached list feeds both CompleteDataSource and DataSource from the base picker. Picking a row
 * writes the chosen value to CmdCache.SelectedCivilStatus and then raises OnCellPickedEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.ACUserInfoPicker
{
    public class CmdACCivilStatusPickerViewModel : CmdACBaseUserInfoPickerViewModel
    {
        public override string AnalyticsScreenName
        {
            get { return AnalyticsEvents.CmdStatusCivilPickerNav; }
        }

        public override string InfoText
        {
            get
            {
                return LanguageService["Message_cmd_infopickerinfo2", "!Escolha o seu estado civil a partir da lista.!", TextResource.MESSAGE];
            }
        }

        public override bool HasSearch
        {
            get
            {
                // The base SearchFor filtering stays available, but this picker reports that it
                // has no search.
                return false;
            }
        }

        public CmdACCivilStatusPickerViewModel() : base() { }


        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            Title = LanguageService["Message_cmd_infopickertitleCivil", "!Lista de Estados Civis!", TextResource.MESSAGE];

            // Runs after the base load and after Title is set, so the title is in place while the
            // list is being fetched.
            await LoadCivilStatusAsync();
        }

        public override void ViewWillAppear()
        {
            // Set before calling the base method, so this screen's location id is already in place
            // when the base code runs.
            EvreTor.Instance.LocationID = GetLocationIDString("cmdaccivilstatuspicker");
            base.ViewWillAppear();
        }

        private async Task LoadCivilStatusAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing();

            // A request is made only while the cache is null; any cached list, even an empty one,
            // skips the service.
            if (EvreTor.Instance.CmdCache.CivilStatus == null)
            {
                try
                {
                    GetCivilStatusResult result = await CivilStatusService.Invoke();

                    // A null result hides the spinner, opens the generic error screen and reports
                    // a technical error, returning before the data source is touched.
                    if (result == null)
                    {
                        EvreTor.Instance.AlertsService.HideServiceProcessing();
                        NavigationService.GoToCmdUnspecifiedError();
                        EvreTor.Instance.AnalyticsService.ReportHandledCMDError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdStatusCivilPickerNav, AnalyticsEvents.CmdUnspecifiedError));
                        return;
                    }

                    // Only each item's Description is kept, and Sort uses the default
                    // culture-aware string order.
                    List<string> statusNames = result.Status.Select(i => i.Description).ToList();
                    statusNames.Sort();

                    EvreTor.Instance.CmdCache.CivilStatus = statusNames;
                }
                catch (ApiClientException)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    NavigationService.GoToCmdUnspecifiedError();
                }
            }

            // Both fields point at the same cached list instance, so the full and the shown lists
            // start out identical until a search replaces DataSource.
            CompleteDataSource = EvreTor.Instance.CmdCache.CivilStatus;
            DataSource = CompleteDataSource;

            EvreTor.Instance.AlertsService.HideServiceProcessing();
            RaiseAllPropertiesChanged();
        }

        public override void OnCellPicked(int index)
        {
            string selectedCivilStatus = DataSource[index];

            // index must be within DataSource. The picked text is looked up in the cached list
            // ignoring case, and the cached spelling is stored; the result is null if nothing
            // matches.
            string civilStatus = EvreTor.Instance.CmdCache.CivilStatus.FirstOrDefault(o => string.Compare(o, selectedCivilStatus, StringComparison.OrdinalIgnoreCase) == 0);
            EvreTor.Instance.CmdCache.SelectedCivilStatus = civilStatus;

            OnCellPickedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
