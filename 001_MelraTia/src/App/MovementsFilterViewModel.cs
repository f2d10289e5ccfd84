/*
 * Builds a screen with an account selector, two date pickers and a consult button, and checks the
 * chosen dates before publishing the filter. The picked flags record whether each picker has been
 * used. Pickers start with their labels hidden, and each pick narrows the other picker's bound.
 * The button runs DoConsult, which fills missing dates from the pickers and drops the range when
 * neither picker was used. Otherwise it requires ValidDates to pass before setting
 * EvreTor.Instance.MovementsFilter and navigating back.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.App
{
    /// <summary>
    /// Lets the user choose an account and an optional date range, then passes the resulting filter
    /// back to the movements screen through EvreTor.MovementsFilter.
    /// </summary>
    public class MovementsFilterViewModel : BrilaTia
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MovementsFilterNav;

        /// <summary>
        /// Replaced by a new, empty instance on every ViewWillAppear and after a rejected consult,
        /// so dates never carry over between attempts.
        /// </summary>
        public MovementsFilterData Filter { get; set; }

        internal CAListEntryDatePicker StartDatePickerListEntry { get; set; }
        internal CAListEntryDatePicker EndDatePickerListEntry { get; set; }
        public VMListEntryButton ConsultListEntry { get; set; }

        private CAListEntryAccountSelector _accountSelectorListEntry;

        /// <summary>
        /// Set only by the picker callbacks and reset when the list is first built; together they
        /// decide whether dates go into the filter.
        /// </summary>
        internal bool StartDatePicked { get; set; }
        internal bool EndDatePicked { get; set; }

        public MovementsFilterViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_ConsultaMovimentos", String.Empty, TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("transactionfilter");   

            base.ViewWillAppear();

            // The list and flags are set up only once; later appearances keep the pickers and
            // whatever dates were chosen.
            if (DataList == null)
            {
                Filter = null;
                StartDatePicked = false;
                EndDatePicked = false;
                this.CreateDataList();
            }

            Filter = new MovementsFilterData();

            if (_accountSelectorListEntry != null)
            {
                // The existing account selector is refreshed on each appearance rather than
                // recreated.
                _accountSelectorListEntry.UpdateComponent();
            }
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            _accountSelectorListEntry = new CAListEntryAccountSelector();
            DataList.List.Add(_accountSelectorListEntry);

            var el5 = new VMListEntryDetail(LanguageService["Controls_Label_lblEscolhaDatas", String.Empty, TextResource.CONTROLS], 1);
            this.DataList.List.Add(el5);

            string str = LanguageService["Controls_Label_lblDataInicio", String.Empty, TextResource.CONTROLS];
            StartDatePickerListEntry = new CAListEntryDatePicker(str, str, DateTime.Now.AddDays(-5), null, DateTime.Now);
            // Each start pick marks the start as chosen, shows its date and becomes the end
            // picker's minimum, so the end cannot precede it.
            StartDatePickerListEntry.UpdateComponentEvent += () =>
           {
               StartDatePicked = true;
               StartDatePickerListEntry.DateLabel.IsVisible = true;             
               EndDatePickerListEntry.MinDate = StartDatePickerListEntry.SelectedDate;
           };
            // Both labels start hidden; a pick shows only the date label.
            StartDatePickerListEntry.DateLabel.IsVisible = false;
            StartDatePickerListEntry.TitleLabel.IsVisible = false;
            this.DataList.List.Add(StartDatePickerListEntry);

            string str1 = LanguageService["Controls_Label_lblDataFim", String.Empty, TextResource.CONTROLS];
            EndDatePickerListEntry = new CAListEntryDatePicker(str1, str1, DateTime.Now, null, DateTime.Now);
            // Mirrors the start picker: an end pick becomes the start picker's maximum.
            EndDatePickerListEntry.UpdateComponentEvent += () =>
            {
                EndDatePicked = true;
                EndDatePickerListEntry.DateLabel.IsVisible = true;
                StartDatePickerListEntry.MaxDate = EndDatePickerListEntry.SelectedDate;
            };
            EndDatePickerListEntry.DateLabel.IsVisible = false;
            EndDatePickerListEntry.TitleLabel.IsVisible = false;
            this.DataList.List.Add(EndDatePickerListEntry);

            var el11 = new VMListEntryEmpty(4);
            this.DataList.List.Add(el11);

            string str3 = LanguageService["Controls_Label_btnConsultar", String.Empty, TextResource.CONTROLS];
            ConsultListEntry = new VMListEntryButton
            {
                Button = new VMUIComponentButton
                {
                    Text = str3,
                    ImageName = "button_save",
                    SelectedImageName = "button_save_selected",
                    OnClick = async () =>
                    {
                        await DoConsult();
                    }
                }
            };
            this.DataList.List.Add(ConsultListEntry);

            UpdateView();
        }

        private async Task DoConsult()
        {
            // The body runs on a background task, so the alert and navigation below are issued
            // from that task.
            await Task.Run(() =>
            {
                // Only fills dates that Filter lacks; .Date drops the time of day so the
                // comparisons in ValidDates work on whole days.
                Filter.StartDate = Filter.StartDate ?? StartDatePickerListEntry.SelectedDate.Date;
                Filter.EndDate = Filter.EndDate ?? EndDatePickerListEntry.SelectedDate.Date;

                // With neither picker used, the filter is published with both dates null.
                if (!StartDatePicked && !EndDatePicked)
                {
                    Filter.StartDate = null;
                    Filter.EndDate = null;
                }
                else
                {
                    // Using only one picker still reaches ValidDates, which fails because it
                    // requires both flags.
                    if (!ValidDates())
                    {
                        InvalidDateChosen();


                        // A fresh filter makes the next attempt take its dates from the pickers
                        // again.
                        Filter = new MovementsFilterData();
                        return;
                    }
                }

                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MovementsFilterNav, AnalyticsEvents.BalanceAndMovementsNav);
                // The filter is published before navigating back, so it is already set when the
                // previous screen resumes.
                EvreTor.Instance.MovementsFilter = Filter;
                NavigateBack();
            });
        }

        public bool ValidDates()
        {
            // Today at midnight, matching the time-free picker dates.
            DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // E.g. today the 10th: start the 3rd and end the 8th pass; an end of the 11th fails,
            // and so does a start of the 9th with an end of the 8th.
            return StartDatePicked && EndDatePicked && Filter.StartDate.HasValue && Filter.EndDate.HasValue
                && Filter.StartDate.Value <= now && Filter.StartDate.Value <= Filter.EndDate.Value && Filter.EndDate.Value <= now;
        }

        public void InvalidDateChosen()
        { 
            String btnNeutral = LanguageService["Controls_Label_btnNeutral", String.Empty, TextResource.CONTROLS];
            String message = LanguageService["Controls_Label_ErroDatasFiltro",
                                       "!As datas aplicadas não estão correctas, por favor verifique as datas introduzidas!", TextResource.CONTROLS];

              // No action is passed, so dismissing the alert leaves the user on this screen.
              base.AlertsService.ShowAlert(String.Empty, message, btnNeutral, null, true);
        }
    }
}
