/*
 * Builds the card statement screen. For credit cards, CreateDataList fetches card details and the
 * selected month's statement in parallel; for other cards it fetches balances. It then lays out
 * the card, the information entries, a statement header and one row per movement.
 * CallWebServiceSucceed turns the statement response into ListStatementItems, which both layout
 * paths read after their awaits. The header action records the current filter before opening the
 * month selector, and ViewWillAppear refetches and rebuilds the rows only when the shared filter
 * has changed since then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using AlriTo.Core.Data;

using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.ViewModels;

using meltania.Proxies;

using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardStatementViewModel : CardBaseViewModel
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.CardStatementNav; } }

        /// <summary>
        /// Kept so ViewWillAppear can remove the header row and AddStatementsHeaderEntry can
        /// rebuild it with the new month in its title.
        /// </summary>
        public CAListEntryCardMovementsTopBar CardMovementHeaderEntry { get; set; }
        public VMListEntryDetail NoMovementsDetailEntry { get; set; }
        /// <summary>
        /// Rebuilt by CallWebServiceSucceed from each statement response; while it is null,
        /// ViewWillAppear skips reloading.
        /// </summary>
        public List<CAListEntryCardStatementItem> ListStatementItems { get; set; }
        /// <summary>
        /// Filter value captured when the header action opens the month selector; if it still
        /// equals the current filter, the month was not changed and nothing is refetched.
        /// </summary>
        public string LastStatementNo { get; set; }
        /// <summary>
        /// False until the first ViewWillAppear returns early, so the appearance that happens while
        /// CreateDataList is still loading does not trigger a second load.
        /// </summary>
        public bool HasInitialized { get; set; }

        public CardStatementViewModel()
        {
            Title = LanguageService["Menu_Title_ResumoExtrato",
               "!Resumo Extrato!",
               TextResource.MENUS];
        }

        public async override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cardoperations");
            base.ViewWillAppear();

            // dont wanna reload if no statement entries or no reload needed or if not initialized (it is already loading)
            if (ListStatementItems == null || CardManager.Instance.CardStatementFilter == null || CardManager.Instance.CardStatementFilter == LastStatementNo || !HasInitialized)
            {
                HasInitialized = true;
                return;
            }


            // clear current items
            foreach(var entry in ListStatementItems)
                DataList.List.Remove(entry);

            // clear no movements entries
            if (DataList.List.Contains(NoMovementsDetailEntry))
                DataList.List.Remove(NoMovementsDetailEntry);

            // clear header entry
            DataList.List.Remove(CardMovementHeaderEntry);

            // get card info
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;
            // When no filter is set yet, the current month in MM/yyyy form is requested.
            var creditCardData = new ResumoExtractoContaCartaoData()
            {
                NrContaCartao = card.NrContaCartao,
                NrExtracto = CardManager.Instance.CardStatementFilter ?? DateTime.Now.ToString("MM/yyyy")
            };

            ServiceCalled = "ConsultaExtractoCartaoCredito";
            // CallWebServiceSucceed is where ListStatementItems is replaced with the rows of this
            // response.
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaExtractoCartaoCredito>(creditCardData));

            // The header was removed above, so it is recreated here with a title built from the
            // new filter.
            if (!DataList.List.Contains(CardMovementHeaderEntry))
                AddStatementsHeaderEntry();

            // If the response produced no rows, this adds the no-movements entry instead.
            AddStatementListEntries();

            // refresh ui
            UpdateView();

            HasInitialized = true;
        }

        public override async void CreateDataList()
        {
            DataList = new VMUIComponentList<VMListEntry>();
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            if (CardHelper.HasCreditCardProperties(card.NrCartao))
            {
                // creditcard information requests
                var creditCardData = new ResumoExtractoContaCartaoData()
                {
                    NrContaCartao = card.NrContaCartao,
                    NrExtracto = CardManager.Instance.CardStatementFilter ?? DateTime.Now.ToString("MM/yyyy")
                };

                // The tasks are created cold, and each returns the inner Task of its async work,
                // so both can be started together below.
                Task<Task> getCreditCardDetailTask = new Task<Task>(() => CreateGetCreditCardDetailTask(card, false));

                ServiceCalled = "ConsultaExtractoCartaoCredito";
                Task<Task> getCreditStatementTask = new Task<Task>(() => CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaExtractoCartaoCredito>(creditCardData), false));

                try
                {
                    ShowProgress();

                    // run multiple tasks at once to get a quicker response
                    getCreditCardDetailTask.Start();
                    getCreditStatementTask.Start();
                    // Unwrap makes WhenAll wait for the inner service calls to finish, not just
                    // for the outer delegates to hand back their tasks.
                    await Task.WhenAll(getCreditCardDetailTask.Unwrap(), getCreditStatementTask.Unwrap());
                }
                finally
                {
                    // In finally so the progress indicator is hidden even when one of the calls
                    // throws.
                    HideProgress();
                }
            }
            else // common information requests
            {
                await AddBalanceListEntries();
            }

            DefineAndAddCardDisplayListEntry(card);
            AddInformationListEntries();

            // define filter/dateselector value
            CardManager.Instance.CardStatementFilter = CardManager.Instance.CardStatementFilter ?? DateTime.Now.ToString("MM/yyyy");

            // add extract mesage header
            AddStatementsHeaderEntry();

            AddStatementListEntries();

            UpdateView();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // set internal data
            if (output is ResumoExtractoContaCartaoRequestData)
            {
                ResumoExtractoContaCartaoRequestData rData = output as ResumoExtractoContaCartaoRequestData;
                rData.ExtractoConta.Reverse();
                // Each successful statement response replaces the list with a new one holding one
                // entry per ExtractoConta item.
                ListStatementItems = new List<CAListEntryCardStatementItem>();
                foreach (var item in rData.ExtractoConta)
                {
                    ListStatementItems.Add(new CAListEntryCardStatementItem(item));
                }
            }
        }

        void AddStatementListEntries()
        {
            if (ListStatementItems != null && ListStatementItems.Count > 0)
            {
                foreach (var entry in ListStatementItems)
                {
                    DataList.List.Add(entry);
                }
            }
            else
            {
               AddNoStatementsEntry();
            }
        }

        void AddStatementsHeaderEntry()
        {
            var title = LanguageService["Controls_Label_lblExtrato", "!Extrato!", TextResource.CONTROLS] + " " + CardManager.Instance.CardStatementFilter;

            Func<Task> onActionEvent = async () =>
            {
                await Task.Run(() =>
                {
                    // Recorded before navigating, so ViewWillAppear can tell on return whether the
                    // month changed.
                    LastStatementNo = CardManager.Instance.CardStatementFilter;
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardStatementNav, AnalyticsEvents.CardStatementSelectorNav);
                    NavigationService.GoToCardStatementSelector();
                });
            };

            CardMovementHeaderEntry = new CAListEntryCardMovementsTopBar(title, "calendar_icon", onActionEvent);

            DataList.List.Add(CardMovementHeaderEntry);
        }

        void AddNoStatementsEntry()
        {
            // no statements found
            NoMovementsDetailEntry = new VMListEntryDetail(LanguageService["Ecra_Message_No_Statement_Entries",
                                                        "!Sem entradas para o extrato seleccionado!",
                                                        TextResource.MESSAGE],
                                                        1, EntryDetailType.Negative_Standard_Small);
            DataList.List.Add(NoMovementsDetailEntry);
        }
    }
}
