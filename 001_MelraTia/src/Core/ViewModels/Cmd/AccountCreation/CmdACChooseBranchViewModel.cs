/*
 * Shows a searchable choice of branches held in the shared CmdCache, in two forms: a list in cache
 * order and a map subset. The map subset keeps only branches with a nonzero latitude, sorted by
 * description. ViewDidLoad must run first, because it fills the private full sources that
 * SearchFor filters and restores from. IsOnMap decides which source a search filters and which one
 * a picked row index refers to. A pick stores the branch back in CmdCache and then raises
 * OnCellPickedEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.HttpRequests.Models.CMD.Results;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    public class CmdACChooseBranchViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Unfiltered copy of the cached branches, kept so that an empty search restores the whole
        /// list.
        /// </summary>
        List<Branch> _completeDataSource;
        /// <summary>
        /// Unfiltered map subset, kept apart from MapDataSource so that filtering never loses
        /// entries.
        /// </summary>
        List<Branch> _mapCompleteDataSource;

        public List<Branch> ListDataSource;
        public List<Branch> MapDataSource;
        public bool DataSourceSelected { get; set; }

        /// <summary>
        /// Set by the view; it decides which of the two sources SearchFor filters and OnCellPicked
        /// indexes.
        /// </summary>
        public bool IsOnMap;

        /// <summary>
        /// Raised only after the picked branch has been stored in CmdCache, so handlers can read it
        /// from there.
        /// </summary>
        public EventHandler OnCellPickedEvent;

        public override string AnalyticsScreenName => AnalyticsEvents.CmdSelectAgencyNav;

        public string CmdChooseOfficeTitle => LanguageService["Message_cmd_choose_office_title", "!Rede de Agências BE!", Language.TextResource.MESSAGE];

        public string CmdOfficeListButtonTitle => LanguageService["Controls_cmd_choose_office_list_title", "!LISTA!", Language.TextResource.CONTROLS].ToUpper();

        public string CmdOfficeMapButtonTitle => LanguageService["Controls_cmd_choose_office_map_title", "!MAPA!", Language.TextResource.CONTROLS].ToUpper();

        public string CmdOfficeSearchPlaceholder => LanguageService["Message_cmd_searchplaceholder", "!Procure uma localidade!", Language.TextResource.MESSAGE];

        public string PleaseSelectABranchText => LanguageService["Ecra_Message_cmd_Select_a_branch", "!Seleccione um balcão no mapa para visualizar a informação do mesmo.!", Language.TextResource.ECRAS];

        public string ObtainingDeviceLocation => LanguageService["Ecra_Message_cmd_Obtaining_Device_Location", "!A obter a localização do dispositivo.!", Language.TextResource.ECRAS];

        public string CmdOfficeListSubtitle => LanguageService["Message_Label_cmd_office_list_subtitle", "!Associe outra Agência à sua conta, a partir da rede BE!", Language.TextResource.MESSAGE];

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();

            _completeDataSource = EvreTor.Instance.CmdCache.Branches;
            // A branch whose latitude is 0 is left off the map, while the list still shows it;
            // only the map subset is sorted by description.
            _mapCompleteDataSource = _completeDataSource.Where(
              b => b.Latitude != 0 && b.Latitude != default).OrderBy(
                  b => b.Description).ToList();
            ListDataSource = _completeDataSource;
            MapDataSource = _mapCompleteDataSource;
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacchoosebranch");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Only the source that is showing gets filtered; the other keeps its last filter until the
        /// user switches to it and searches again. Matching is a case-insensitive substring test on
        /// Description, so "lis" matches "LISBOA"; null or empty text restores the full source.
        /// </summary>
        public void SearchFor(string searchText)
        {
            if (IsOnMap)
            {
                MapDataSource = string.IsNullOrEmpty(searchText)
                ? _mapCompleteDataSource
                : _mapCompleteDataSource.Where(
                    i => i.Description.ToLower().Contains(searchText.ToLower()))
                        .ToList();
            }
            else
            {
                ListDataSource = string.IsNullOrEmpty(searchText)
                    ? _completeDataSource
                        : _completeDataSource.Where(
                            i => i.Description.ToLower().Contains(searchText.ToLower()))
                                .ToList();
            }
        
            RaiseAllPropertiesChanged();
        }

        public void OnCellPicked(int index)
        {
            // The index must come from the rows being shown now, which are the filtered source for
            // the current mode, not the full cache.
            var selectedItem = IsOnMap ? MapDataSource[index] : ListDataSource[index];
            EvreTor.Instance.CmdCache.SelectedBranch = selectedItem;
            OnCellPickedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
