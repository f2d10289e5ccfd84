/*
 * Builds the balance-and-movements screen for the selected account as a list of rows. On appearing
 * it calls BalanceManager.Reset and, unless a movement row was just opened, requests movements for
 * the selected account with the app-wide movements filter. The success handler then awaits the
 * balance and adds rows in this order: an account selector, the three balance rows, a top bar
 * showing the filter dates, and the movements grouped under date headings.
 * MustRefreshMovementsList ties the steps together: the account selector and top bar set it,
 * opening a movement clears it, and ViewWillAppear reads it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using DorroVan;
using System.Linq;
using MelraTia.ViewModels;
using AlriTo.Core.Data;
using MelraTia.Core.Utils;
using MelraTia.Core.Language;
using MelraTia.Core.Services;

namespace MelraTia.App
{
    public class BalanceAndMovementsViewModel : BrilaTia, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.BalanceAndMovementsNav;
            }
        }

        /// <summary>
        /// Holds the last result that was MovimentosData. It is left unchanged when a load returns
        /// no movements or fails.
        /// </summary>
        public MovimentosData Movements { get; set; }

        public CAListEntryMovementsTopBar ListEntryLastFifteenMovementsTopBar { get; set; }

        /// <summary>
        /// Starts true in the constructor. ViewWillAppear returns before reloading when it is
        /// false, so coming back from a movement's detail keeps the list already built.
        /// </summary>
        public bool MustRefreshMovementsList { get; set; }

        /// <summary>
        /// Within this class it is only read, to show a date range in the top bar. It is separate
        /// from EvreTor.Instance.MovementsFilter, which is the filter sent with the request.
        /// </summary>
        public MovementsFilterData Filter { get; set; }

        public BalanceAndMovementsViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService ["Menu_Title_SaldosEMovimentos", "!Saldos e Movimentos!", TextResource.MENUS];
            MustRefreshMovementsList = true;
        }

        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("balancesandtransactions");
            base.ViewWillAppear();

            // This runs on every appearance, including those that skip the reload below.
            BalanceManager.Reset();

            if (!MustRefreshMovementsList)
                return;

            CreateDataList();

            await CallWebService((Func<Task<OutputData>>)(async () =>
            {
                // The account number is read when the request runs, so it follows whichever
                // account is selected at that moment.
                AccountNumberData accountNumber = new AccountNumberData(AccountsManager.SelectedAccount.AccountNumber);

                EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetConsultaMovimentos, AnalyticsScreenName),
                                                                AnalyticsScreenName);

                ServiceCalled = "ConsultaMovimentos";

                // The application-wide filter is cleared after a successful load, with or without
                // movements, or after a failure. A filter set there therefore applies to one load
                // only.
                MovementsFilterData filter = EvreTor.Instance.MovementsFilter;

                return (OutputData)await ServiceManager.Current.Invoke<MelraTia.Core.Services.ConsultaMovimentos>(accountNumber, filter);
            }
            ), true, "");
        }

        public override async void CallWebServiceSucceed(OutputData output)
        {
            // The list is emptied first so that each successful load rebuilds every row. Without
            // this, rows from the previous load would stay above the new ones.
            DataList.List.Clear();

            base.CallWebServiceSucceed(output);

            CAListEntryAccountSelector listEntryAccountSelector = new CAListEntryAccountSelector();
            // Choosing an account only marks the list for reload. The reload itself happens on the
            // next ViewWillAppear.
            listEntryAccountSelector.Selected += delegate (int index) {
                MustRefreshMovementsList = true;
            };
            DataList.List.Add(listEntryAccountSelector);

            DataList.List.Add(new VMListEntryEmpty(1));

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(
                                                AnalyticsEvents.GetBalanceForAccount,
                                                AnalyticsScreenName),
                                                                AnalyticsScreenName);

            // The balance is fetched only after the movements call has succeeded, as a second
            // request.
            SaldoData saldoData = await BalanceManager.GetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber);

            // A failed balance request gives null, and the balance rows are then left out.
            if (saldoData != null)
            {
                // Only this row has an upper-cased title, the ExternalAmount type and a dark green
                // label. The other two balance rows use plain Amount styling.
                string authorizedBalanceTitle = LanguageService ["Controls_Label_lblSaldoAutorizado", string.Empty, TextResource.CONTROLS];
                VMListEntrySubtitleInline authorizedBalanceListEntry = new VMListEntrySubtitleInline(
                    authorizedBalanceTitle.ToUpper(),
                    VMFormatter.ToAmountFormat(saldoData.authorizedBalance),
                    SubtitleInlineType.ExternalAmount
                );
                authorizedBalanceListEntry.SubtitleLabel.TextColor = VMColor.CAMainDarkGreen;
                DataList.List.Add(authorizedBalanceListEntry);

                string availableBalanceTitle = LanguageService["Controls_Label_lblSaldoDisponivel", string.Empty, TextResource.CONTROLS];
                VMListEntrySubtitleInline availableBalanceListEntry = new VMListEntrySubtitleInline(
                    availableBalanceTitle,
                    VMFormatter.ToAmountFormat(saldoData.availableBalance),
                    SubtitleInlineType.Amount
                );
                DataList.List.Add(availableBalanceListEntry);

                string accountingBalanceTitle = LanguageService["Controls_Label_lblSaldoContabilistico", string.Empty, TextResource.CONTROLS];
                VMListEntrySubtitleInline accountingBalanceListEntry = new VMListEntrySubtitleInline(
                    accountingBalanceTitle,
                    VMFormatter.ToAmountFormat(saldoData.accountingBalance),
                    SubtitleInlineType.Amount
                );
                DataList.List.Add(accountingBalanceListEntry);
            }

            DataList.List.Add(new VMListEntryEmpty(1));

            // The string stays empty unless both dates are set. SpecifyKind changes only the Kind
            // and not the clock value, so a StartDate at midnight stays at midnight and is merely
            // marked as Utc.
            string filterDatesString = string.Empty;
            if (Filter?.StartDate != null && Filter?.EndDate != null)
            {
                DateTime startDateUtc = DateTime.SpecifyKind((DateTime)Filter.StartDate, DateTimeKind.Utc);
                DateTime endDateUtc = DateTime.SpecifyKind((DateTime)Filter.EndDate, DateTimeKind.Utc);

                string startDateString = VMFormatter.Date(startDateUtc);
                string endDateString = VMFormatter.Date(endDateUtc);
                filterDatesString = startDateString + " - " + endDateString;
            }

            ListEntryLastFifteenMovementsTopBar = new CAListEntryMovementsTopBar(filterDatesString);
            ListEntryLastFifteenMovementsTopBar.Selected += delegate (int index) {
                MustRefreshMovementsList = true;
            };
            DataList.List.Add(ListEntryLastFifteenMovementsTopBar);

            // A null or non-MovimentosData result shows the no-movements message. The filter is
            // cleared here too, so it applies to this load only.
            if (output == null || output as MovimentosData == null)
            {
                VMListEntryMessage messageListeEntry = new VMListEntryMessage(LanguageService["Ecra_Message_SemMovimentos", string.Empty, TextResource.MESSAGE]);
                DataList.List.Add(messageListeEntry);
                InvalidateMovementsFilter();
                UpdateView();
                return;
            }

            Movements = output as MovimentosData;

            // Movements are shown in the reverse of the order the service returned them.
            List<MovimentosOperationDetailData> movementsReversed = Movements.Movimentos.Reverse().ToList();

            MovimentosOperationDetailData previousMovimentosOperationDetailData = null;
            for (int i = 0; i < movementsReversed.Count; i++)
            {
                MovimentosOperationDetailData movimentosOperationDetailData = movementsReversed[i];

                // A date heading is added before the first movement and whenever a movement's date
                // differs from the previous one. Grouping therefore relies on equal dates being
                // adjacent: dates A, A, B, A produce the headings A, B, A.
                if ((previousMovimentosOperationDetailData != null
                    && !previousMovimentosOperationDetailData.OperationDate.Equals(movimentosOperationDetailData.OperationDate))
                    || i == 0)
                {
                    string date;
                    // DateTime.Equals compares the full value, including the time of day. "Today"
                    // or "yesterday" is shown only when OperationDate is exactly midnight; a value
                    // with a time part falls through to the month-name format.
                    if (movimentosOperationDetailData.OperationDate.Equals(DateTime.Today))
                    {
                        date = LanguageService["Controls_Label_lblHoje", "!Hoje!", TextResource.CONTROLS];
                    }
                    else if (movimentosOperationDetailData.OperationDate.Equals(DateTime.Today.AddDays(-1)))
                    {
                        date = LanguageService["Controls_Label_lbOntem", "!Ontem!", TextResource.CONTROLS];
                    }
                    else
                    {
                        date = VMFormatter.DateWithMonthName(
                                        movimentosOperationDetailData.OperationDate,
                                        EvreTor.Instance.LanguageService.LanguageID
                                    );
                    }

                    VMListEntryDetail databaseListEntry = new VMListEntryDetail(date,
                                                             1,
                                                             EntryDetailType.Title);
                    DataList.List.Add(databaseListEntry);

                }
                previousMovimentosOperationDetailData = movimentosOperationDetailData;

                // The handler captures the variable declared inside the loop body, so each row
                // opens its own movement.
                CAListEntryMovement movementEntry = new CAListEntryMovement(movimentosOperationDetailData)
                {
                    Selected = delegate (int index)
                    {
                        // Clearing the flag before navigating keeps the list as it is when the
                        // user returns from the detail screen.
                        MustRefreshMovementsList = false;
                        MovementsManager.Current.MovementData = movimentosOperationDetailData;
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.BalanceAndMovementsNav,
                                                                            AnalyticsEvents.CardMovementsDetailNav);
                        NavigationService.GoToMovementDetail();
                    }
                };

                DataList.List.Add(movementEntry);
            }

            // The shared filter is cleared only after all rows have been added.
            InvalidateMovementsFilter();
            UpdateView();
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // The alert has an empty title, shows the exception message and has a single neutral
            // button. Unlike the success path, DataList is not cleared, so rows from an earlier
            // load remain on screen.
            AlertsService.ShowAlert("",
                                    ex.Message,
                                    LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS]);
            InvalidateMovementsFilter();
        }

        /// <summary>
        /// Because of CallerMemberName, a caller that passes no argument raises the event with its
        /// own member name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override void NavigateBack()
        {
            // The analytics destination depends on where the user came from: the dashboard when
            // MovementsManager.NavigatedFromDashboard is set, otherwise the enquiries screen.
            string navigationString = MovementsManager.NavigatedFromDashboard ?
                                        AnalyticsEvents.DashboardNav
                                        : AnalyticsEvents.EnquiriesNav;

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.BalanceAndMovementsNav,
                                                                navigationString);
            NavigationService.GoBack();
        }

        public override bool CanNavigateBack(out bool popOne)
        {
            // For every call, popOne is set to false and back navigation is allowed.
            popOne = false;
            return true;
        }

        /// <summary>
        /// Clears the application-wide filter, so a later request sends null unless something sets
        /// the filter again.
        /// </summary>
        void InvalidateMovementsFilter()
        {
            EvreTor.Instance.MovementsFilter = null;
        }
    }
}
