/*
 * Provides a date field made of a title label and a button showing the selected date. Pressing the
 * button opens the platform date picker, bounded by MinDate and MaxDate, and the chosen date is
 * written back to the component.
 */
using MelraTia.App;
using System;
using System.Threading.Tasks;
using DorroVan;
using DorroVan.ViewModel.UIComponents;

namespace MelraTia.Core.ViewModels.UIComponents
{
    public class CAUIComponentDatePicker : VMUIComponent
    {
        public DateTime SelectedDate { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }

        public VMUIComponentLabel DescriptionLabel { get; set; }

        public VMUIComponentButton CallPickerButton { get; set; }

        public CAUIComponentDatePicker(string title, DateTime preSelectedData, DateTime? minDate = null, DateTime? maxDate = null)
        {
            SelectedDate = preSelectedData;
            // A missing bound becomes DateTime.MinValue or DateTime.MaxValue, which leaves that
            // side of the picker open.
            MinDate = minDate == null ? DateTime.MinValue : minDate.Value;
            MaxDate = maxDate == null ? DateTime.MaxValue : maxDate.Value;

            DescriptionLabel = new VMUIComponentLabel
            {
                Text = title
            };

            CallPickerButton = new VMUIComponentButton
            {
                Text = VMFormatter.Date(SelectedDate),

                OnClick = async () =>
                {
                    await Task.Run(() =>
                    {
                        // The callback updates the button text and SelectedDate, then calls
                        // UpdateComponent so the view shows the new date.
                        EvreTor.Instance.AlertsService.ShowDatePicker(SelectedDate, MinDate, MaxDate, date =>
                        {
                            CallPickerButton.Text = VMFormatter.Date(date);
                            SelectedDate = date;

                            UpdateComponent();
                        });
                    });
                }
            };
        }
    }
}
