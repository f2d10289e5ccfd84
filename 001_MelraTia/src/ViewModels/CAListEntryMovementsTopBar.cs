/*
 * Shows the movements top bar label. Selecting the row opens the movements filter screen.
 */
using MelraTia.App;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryMovementsTopBar : VMListEntry
    {
        public VMUIComponentLabel LastFifteenMovementsLabel { get; set; }

        public CAListEntryMovementsTopBar(string filterDatesString)
        {
            LastFifteenMovementsLabel = new VMUIComponentLabel
            {
                Text = filterDatesString ?? EvreTor.Instance.LanguageService["Controls_Label_lastFifteenMovements", "!Últimos 15 movimentos!", Core.Language.TextResource.CONTROLS]
            };

            // The row index passed in is ignored. Any selection leads to the same navigation.
            Selected = index => EvreTor.Instance.NavigationService.GoToMovementsFilter();
        }
    }
}
