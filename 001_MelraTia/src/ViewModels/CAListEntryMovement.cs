/*
 * Shows a short movement row built from the operation detail's description and the amount string
 * it has already formatted.
 */
using AlriTo.Core.Data;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryMovement : VMListEntry
    {
        public VMUIComponentLabel DescriptionValueLabel { get; set; }
        public VMUIComponentLabel AmountValueLabel { get; set; }
        /// <summary>
        /// The constructor does not assign this button, so it stays null unless set from outside.
        /// </summary>
        public VMUIComponentButton GoToDetailButton { get; set; }

        public CAListEntryMovement(MovimentosOperationDetailData movement)
        {
            DescriptionValueLabel = new VMUIComponentLabel {Text = movement.Description };
            AmountValueLabel = new VMUIComponentLabel {Text = movement.AmountForList };
        }
    }
}
