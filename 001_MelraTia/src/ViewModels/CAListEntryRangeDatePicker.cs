/*
 * Shows a titled row with two date pickers for the start and end of a range.
 */
using System;
using MelraTia.Core.ViewModels.UIComponents;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryRangeDatePicker : VMListEntry
    {
        public CAUIComponentDatePicker StartDatePicker { get; set; }
        public CAUIComponentDatePicker EndDatePicker { get; set; }

        public VMUIComponentLabel TitleLabel { get; set; }

        public CAListEntryRangeDatePicker(string title, string startDateTitle, DateTime startDate,
                                          string endDateTitle, DateTime endDate)
        {
            TitleLabel = new VMUIComponentLabel { Text = title };

            // Each picker gets its own title and first date. The constructor sets no ordering
            // between startDate and endDate, and it does not compare them.
            StartDatePicker = new CAUIComponentDatePicker(startDateTitle, startDate);

            EndDatePicker = new CAUIComponentDatePicker(endDateTitle, endDate);
        }
    }
}
