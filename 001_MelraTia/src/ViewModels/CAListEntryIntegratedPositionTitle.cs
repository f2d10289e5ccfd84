/*
 * Marks a title row of the integrated position list. It adds an IsExpanded flag that starts false.
 */
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryIntegratedPositionTitle : CAListEntryIntegratedPosition
    {
        public bool IsExpanded { get; set; } = false;

        public CAListEntryIntegratedPositionTitle(string title, string amount, string percentage, decimal percentageValue, VMColor color)
            : base(title, amount, percentage, percentageValue, color)
        {

        }
    }
}
