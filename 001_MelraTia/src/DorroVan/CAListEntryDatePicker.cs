/*
 * A list entry that shows a chosen date and opens the alerts service's date picker when it is
 * tapped. The constructor fixes the allowed range and the first label text. Each pick runs the
 * DateSelected callback, which updates the labels and SelectedDate, redraws the entry and then
 * calls the optional onDateChanged handler.
 */
using System;
using MelraTia.App;
using MelraTia.Core;

namespace DorroVan
{
    public class CAListEntryDatePicker : VMListEntryActionListType
    {
        public VMUIComponentLabel DateLabel {get;set;}
        public DateTime SelectedDate { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public VMUIComponentLabel NoDateLabel { get; set; }
        private readonly Action dateChanged;

        public CAListEntryDatePicker(string startDateTitle, string noDateTitle, DateTime selectedDate, DateTime? minDate = null, DateTime? maxDate = null, Action onDateChanged = null)
            : base(startDateTitle, null, null, ActionListType.Horizontal, false)
        {
            
            this.SelectedDate = selectedDate;
            this.dateChanged = onDateChanged;
            // A missing bound widens to DateTime.MinValue or DateTime.MaxValue, so with both
            // bounds null any date can be picked.
            this.MinDate = !(minDate.HasValue) ? DateTime.MinValue : minDate.Value;
            this.MaxDate = !(maxDate.HasValue) ? DateTime.MaxValue : maxDate.Value;

			this.NoDateLabel = new VMUIComponentLabel { Text = noDateTitle};
	
            
            // Formatted with the month name in the current language id, the same way the pick
            // callback formats it later.
            this.DateLabel = new VMUIComponentLabel { Text = VMFormatter.DateWithMonthName(selectedDate, EvreTor.Instance.LanguageService.LanguageID) };

            // The selected index is ignored, so any tap on the entry opens the picker.
            this.Selected += (int i) => ShowPicker();
        }

        private void ShowPicker()
        {
            DateSelected ds = new DateSelected((DateTime date) =>
            {
                this.DateLabel.Text = VMFormatter.DateWithMonthName(date, EvreTor.Instance.LanguageService.LanguageID);
                this.DateLabel.IsVisible = true;
                this.TitleLabel.IsVisible = true;
                this.NoDateLabel.IsVisible = false;
                this.SelectedDate = date;
                this.UpdateComponent();
                // Runs after SelectedDate is stored and the entry is redrawn, so the handler
                // already sees the new date.
                if (this.dateChanged != null)
                    this.dateChanged();
            });


            IAlertsService s = EvreTor.Instance.AlertsService;
            // The picker opens on the current SelectedDate and is limited to MinDate through
            // MaxDate.
            s.ShowDatePicker(this.SelectedDate, this.MinDate, this.MaxDate, ds);
        }
    }
}
