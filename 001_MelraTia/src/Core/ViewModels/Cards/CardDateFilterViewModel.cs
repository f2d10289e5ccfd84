/*
 * Lets the user pick a start and an end date for filtering card movements, and saves the result to
 * CardManager. ViewDidLoad takes the stored filter, or a new one, and builds the list: a title,
 * two date pickers, a spacer and a consult button. Each picker's update event sets a flag, and
 * DoConsult relies on those flags. If neither picker was touched it clears both dates. Otherwise
 * it validates the pair, then either shows an alert or stores the filter and goes back.
 */
using System;
using System.Threading.Tasks;
using MelraTia.Core.Application;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.App;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardDateFilterViewModel : BrilaTia
    {
        /// <summary>
        /// The working filter; DoConsult writes the picked dates into it before validating them.
        /// </summary>
        public MovementsFilterData Filter;
        public CAListEntryDatePicker StartDatePickerListEntry;
        public CAListEntryDatePicker EndDatePickerListEntry;
        public VMListEntryButton ConsultListEntry;

        /// <summary>
        /// Set only by the pickers' update events, so a default date that is shown but never
        /// changed counts as not picked.
        /// </summary>
        private bool _startDatePicked;
        private bool _endDatePicked;

        #region Texts

        public override string AnalyticsScreenName => AnalyticsEvents.CardDateFilerNav;

        #endregion

        #region View LifeCycle

        public CardDateFilterViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_ConsultaMovimentos", string.Empty, TextResource.MENUS];
        }

        public override void ViewDidLoad()
        {
            Filter = CardManager.Instance.CardMovementsFilter ?? new MovementsFilterData();
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("carddatefilter");
            base.ViewWillAppear();
        }
        #endregion

        #region Data List
        public override void CreateDataList()
        {
            base.CreateDataList();

            DataList.List.Add(new VMListEntryDetail(
                LanguageService["Controls_Label_lblEscolhaDatas", string.Empty, TextResource.CONTROLS]
                , (int) VMListEntryId.EntryFilterTitle,
                EntryDetailType.TitleItem));


            var startDateTitle = LanguageService["Controls_Label_lblDataInicio", string.Empty, TextResource.CONTROLS];
            
            // Without stored dates, the start defaults to five days before now and the end to now.
            // For example, on the 10th the start picker opens on the 5th.
            var startDate = Filter?.StartDate != null? (DateTime)Filter?.StartDate : DateTime.Now.AddDays(-5);

            // Both pickers cap selection at the current time; their date and title labels are
            // hidden right after creation.
            StartDatePickerListEntry = new CAListEntryDatePicker(
                startDateTitle,
                startDateTitle,
                startDate,
                maxDate: DateTime.Now);
            StartDatePickerListEntry.UpdateComponentEvent += () => _startDatePicked = true;
            StartDatePickerListEntry.DateLabel.IsVisible = false;
            StartDatePickerListEntry.TitleLabel.IsVisible = false;
            
            DataList.List.Add(StartDatePickerListEntry);

            var endDateTitle = LanguageService["Controls_Label_lblDataFim", string.Empty, TextResource.CONTROLS];
            var endDate = Filter?.EndDate != null? (DateTime)Filter?.EndDate : DateTime.Now;

            EndDatePickerListEntry = new CAListEntryDatePicker(
                    endDateTitle,
                    endDateTitle,
                    endDate,
                    maxDate: DateTime.Now)
            {
                DateLabel = {IsVisible = false},
                TitleLabel = {IsVisible = false}
            };
            EndDatePickerListEntry.UpdateComponentEvent += () => _endDatePicked = true;

            DataList.List.Add(EndDatePickerListEntry);

            DataList.List.Add(new VMListEntryEmpty((int)VMListEntryId.Empty));

            var consultText = LanguageService["Controls_Label_btnConsultar", string.Empty, TextResource.CONTROLS];

            ConsultListEntry = new VMListEntryButton
            {
                Button = new VMUIComponentButton
                {
                    Text = consultText,
                    ImageName = "button_save",
                    SelectedImageName = "button_save_selected",
                    OnClick = async () => await DoConsult()
                }
            };

            DataList.List.Add(ConsultListEntry);

            UpdateView();
        }
        #endregion

        #region Consult

        private async Task DoConsult()
        {
            // The whole body, including the alert and the navigation, runs inside Task.Run on a
            // thread-pool thread.
            await Task.Run(() =>
            {
                EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Business, AnalyticsEvents.ConsultCardDateFilter);
                
                var previousStartDate = Filter.StartDate;
                var previousEndDate = Filter.EndDate;
                // .Date drops the time of day, so only calendar days are compared in ValidDates.
                Filter.StartDate = StartDatePickerListEntry.SelectedDate.Date;
                Filter.EndDate = EndDatePickerListEntry.SelectedDate.Date;
                
                // With neither picker touched, both dates are set to null and that filter is
                // stored as the result.
                if (!_startDatePicked && !_endDatePicked)
                {
                    Filter.StartDate = null;
                    Filter.EndDate = null;
                }
                else if (!ValidDates())
                {
                    // For an invalid pair, the alert is shown and the method returns without
                    // storing the filter or navigating; Filter ends up as a new filter with no
                    // dates.
                    var ok = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                    var msg = LanguageService["Controls_Label_ErroDatasFiltro", "!As datas aplicadas não estão correctas, por favor verifique as datas introduzidas!", TextResource.CONTROLS];
                    AlertsService.ShowAlert(string.Empty, msg, ok, null);

                    Filter.StartDate = previousStartDate;
                    Filter.EndDate = previousEndDate;
                    Filter = new MovementsFilterData {StartDate = null, EndDate = null};
                    return;
                }

                // Stores the same Filter object in CardManager, then returns to the previous
                // screen.
                CardManager.Instance.CardMovementsFilter = Filter;
                NavigationService.GoBack();
            });
        }

        /// <summary>
        /// Both pickers must have been touched, so a correctly ordered pair still fails if only one
        /// was changed. Because the selected dates have no time part while DateTime.Now does, today
        /// passes the "not in the future" checks. A start on the 3rd with an end on the 1st fails
        /// the start &lt;= end test.
        /// </summary>
        private bool ValidDates()
        {
            return
                _startDatePicked && _endDatePicked &&
                Filter.StartDate != null && Filter.EndDate != null &&
                Filter.StartDate <= DateTime.Now &&
                Filter.StartDate <= Filter.EndDate &&
                Filter.EndDate <= DateTime.Now;
        }
        #endregion
    }
}
