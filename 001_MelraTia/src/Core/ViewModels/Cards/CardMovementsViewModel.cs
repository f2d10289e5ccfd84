/*
 * Shows a card's movements for a date range as a list screen, fetching them from one of several
 * web services chosen by credit mode and card type. CreateDataList builds the whole list on first
 * load: in the debit branch the movements call runs alongside a credit detail or balance call,
 * then card display, information, header and movement rows are appended. Responses arrive through
 * CallWebServiceSucceed, which turns three response shapes into ListMovements, and the
 * list-building methods read ListMovements afterwards. The header's filter action snapshots the
 * shared filter into LastFilter, and ViewWillAppear compares that snapshot to decide whether to
 * strip and reload the movement rows.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.ViewModels;
using meltania.Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    public class CardMovementsViewModel : CardBaseViewModel
    {
        /// <summary>
        /// Day offset for the default start date, so with no filter the range runs from four days
        /// ago to now: if now is day 10, the start is day 6.
        /// </summary>
        private const int DaysDefault = -4;

        public override string AnalyticsScreenName => AnalyticsEvents.CardMovementsNav;

        /// <summary>
        /// Read from the CardManager singleton on every access, so it is shared state rather than a
        /// copy, and a change made to it elsewhere shows on the next read.
        /// </summary>
        public MovementsFilterData Filter => CardManager.Instance.CardMovementsFilter;

        /// <summary>
        /// Holds the start and end dates copied when the filter bar was tapped; ViewWillAppear
        /// compares them with Filter to detect a changed range.
        /// </summary>
        public MovementsFilterData LastFilter { get; set; }

        /// <summary>
        /// Stays false until the first ViewWillAppear, so the list CreateDataList already built is
        /// not fetched again.
        /// </summary>
        public bool HasInitialized { get; set; } = false;

        /// <summary>
        /// Chooses the credit service and titles; it must be set before CreateDataList runs to
        /// affect the first load.
        /// </summary>
        public bool AreCreditMovements { get; set; } = false;

        /// <summary>
        /// Both empty-state rows are kept so ViewWillAppear can remove them;
        /// AddNoMovementsDetailEntry replaces the pair each time it runs.
        /// </summary>
        public VMListEntryDetail NoMovementsDetailEntry { get; set; }

        public VMListEntryEmpty EmptySpacingEntry { get; set; }

        /// <summary>
        /// Overwritten for every movement built in CallWebServiceSucceed, so it ends up holding
        /// only the last row created.
        /// </summary>
        public CAListEntryCardMovement CardMovementEntry { get; set; }

        public CAListEntryCardMovementsTopBar CardMovementHeaderEntry { get; set; }

        /// <summary>
        /// Rows built from the latest movements response; a response of any other type leaves the
        /// previous list in place.
        /// </summary>
        public List<CAListEntryCardMovement> ListMovements { get; set; }

        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cardmovements");
            base.ViewWillAppear();

            // On the first appearance the list is already built by CreateDataList, so this only
            // marks the view as initialized. Later appearances reload only when the filter dates
            // differ from the copy taken before opening the date filter. LastFilter is only set
            // when the filter bar is tapped, so without it this screen has not changed the filter.
            if (Filter == null || LastFilter == null || (Filter.StartDate == LastFilter.StartDate && Filter.EndDate == LastFilter.EndDate) || !HasInitialized)
            {
                HasInitialized = true;
                return;
            }

            // Old movement rows are removed by reference, so the card display and information rows
            // above them stay in place.
            if (ListMovements != null)
            {
                foreach (var entry in ListMovements)
                {
                    DataList.List.Remove(entry);
                }
            }

            // The spacing and message rows are added together, so they are removed together when
            // the message row is present.
            if (DataList.List.Contains(NoMovementsDetailEntry))
            {
                DataList.List.Remove(EmptySpacingEntry);
                DataList.List.Remove(NoMovementsDetailEntry);
            }

            // The header is dropped so it can be rebuilt with text for the new dates.
            DataList.List.Remove(CardMovementHeaderEntry);

            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            if (AreCreditMovements)
            {
                var creditCardData = new MovimentoCartaoCreditoData()
                {
                    NrCartao = card.NrCartao,
                    DataFim = Filter?.EndDate ?? DateTime.Now,
                    DataInicio = Filter?.StartDate ?? DateTime.Now.AddDays(DaysDefault),
                    NrContaCartao = card.NrContaCartao
                };

                ServiceCalled = "ConsultaMovimentosCartaoCredito";
                await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMovimentosCartaoCredito>(creditCardData), true);
            }
            else
            {
                var cardData = new MovimentoCartaoData()
                {
                    NrCartao = card.NrCartao,
                    DataFim = Filter?.EndDate ?? DateTime.Now,
                    DataInicio = Filter?.StartDate ?? DateTime.Now.AddDays(DaysDefault),
                    NrConta = card.NrConta
                };

                // Card type picks the service only outside credit mode; credit mode always uses
                // the credit service.
                switch (CardHelper.GetCardType(card.NrCartao))
                {
                    case CardHelper.CardType.Buffet:
                    case CardHelper.CardType.BeFree:
                        ServiceCalled = "ConsultaMovimentos";
                        await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMovimentos>(cardData), true);

                        break;
                    default:
                        ServiceCalled = "ConsultaMovimentosCartao";
                        await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMovimentosCartao>(cardData), true);

                        break;
                }
            }

            // After the removal above this normally holds, so the header is re-added at the end of
            // the list, just before the new movement rows.
            if (!DataList.List.Contains(CardMovementHeaderEntry))
            {
                AddMovementHeaderEntry();
            }

            AddMovementLisEntries();

            UpdateView();

            HasInitialized = true;
        }

        /// <summary>
        /// DataList is replaced outright, so any rows from an earlier build are dropped.
        /// </summary>
        public override async void CreateDataList()
        {
            DataList = new VMUIComponentList<VMListEntry>();

            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

            // Buffet, BeFree and CoBranded cards get the generic title in either mode; CoBranded
            // still uses ConsultaMovimentosCartao for its movements, as it is not matched below.
            if (CardHelper.GetCardType(card.NrCartao).Equals(CardHelper.CardType.Buffet)
                || CardHelper.GetCardType(card.NrCartao).Equals(CardHelper.CardType.BeFree)
                || CardHelper.GetCardType(card.NrCartao).Equals(CardHelper.CardType.CoBranded))
            {
                Title = LanguageService["Menu_Title_ConsultaMovimentos", string.Empty, TextResource.MENUS];
            }
            else
            {
                if (AreCreditMovements)
                {
                    Title = LanguageService["Menu_Title_TituloMovimentosACredito", "!Movimentos a Crédito!", TextResource.MENUS];
                }
                else
                {
                    Title = LanguageService["Menu_Title_TituloMovimentosADebito", "!Movimentos a Débito!", TextResource.MENUS];
                }
            }

            RefreshTitle();

            if (AreCreditMovements)
            {
                var creditCardData = new MovimentoCartaoCreditoData()
                {
                    NrCartao = card.NrCartao,
                    DataFim = Filter?.EndDate ?? DateTime.Now,
                    DataInicio = Filter?.StartDate ?? DateTime.Now.AddDays(DaysDefault),
                    NrContaCartao = card.NrContaCartao
                };

                ServiceCalled = "ConsultaMovimentosCartaoCredito";

                // An exception from either call is caught and ignored, so the rows below are still
                // added; if ListMovements is then null or empty, the empty-state rows are shown.
                try
                {
                    ShowProgress();
                    ServiceCalled = "ConsultaMovimentosCartaoCredito";

                    await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMovimentosCartaoCredito>(creditCardData));
                    // Here the credit detail call starts only after the movements call ends,
                    // unlike the debit branch, where both run together.
                    await CreateGetCreditCardDetailTask(card, false);
                }
                catch (Exception)
                {
                }
                finally
                {
                    HideProgress();
                }
            }
            else
            {
                var cardData = new MovimentoCartaoData()
                {
                    NrCartao = card.NrCartao,
                    DataFim = Filter?.EndDate ?? DateTime.Now,
                    DataInicio = Filter?.StartDate ?? DateTime.Now.AddDays(DaysDefault),
                    NrConta = card.NrConta
                };

                // Cold tasks are built with new Task<Task> so both can be started together below;
                // cards other than Buffet and BeFree use ConsultaMovimentosCartao.
                var getCardMovementsTask = !CardHelper.GetCardType(card.NrCartao).Equals(CardHelper.CardType.Buffet)
                && !CardHelper.GetCardType(card.NrCartao).Equals(CardHelper.CardType.BeFree)
                                        ? new Task<Task>(async () => await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMovimentosCartao>(cardData)))
                                        : new Task<Task>(async () => await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaMovimentos>(cardData)));

                // Cards with credit properties load credit detail; the others run
                // AddBalanceListEntries instead.
                var creditOrDebitTask = CardHelper.HasCreditCardProperties(card.NrCartao) ? new Task<Task>(async () => await CreateGetCreditCardDetailTask(card, false)) : new Task<Task>(async () => await AddBalanceListEntries());

                // This branch has only a finally, so an exception from the calls ends the method
                // after HideProgress and none of the rows below are added.
                try
                {
                    ShowProgress();

                    // Each Task yields its async lambda's own task; unwrapped, WhenAll waits for the
                    // web calls to end, so CallWebServiceSucceed has filled ListMovements before the
                    // movement rows are added below.
                    creditOrDebitTask.Start();
                    getCardMovementsTask.Start();
                    await Task.WhenAll(creditOrDebitTask.Unwrap(), getCardMovementsTask.Unwrap());
                }

                finally
                {
                    HideProgress();
                }
            }

            // Row order is card display, information, header, then movements or empty state;
            // ViewWillAppear depends on the header and movement rows coming last when it re-adds
            // them.
            DefineAndAddCardDisplayListEntry(card);
            AddInformationListEntries();
            AddMovementHeaderEntry();
            AddMovementLisEntries();

            UpdateView();
        }

        public override void CallWebServiceSucceed(OutputData output)
        {
            // The base handler runs first, and any output not matched below leaves ListMovements
            // unchanged.
            base.CallWebServiceSucceed(output);

            if (output is ConsultaMovimentosCartaoRequestData request)
            {
                // The movements are reversed before rows are built, so the rows show in the
                // opposite order to the response.
                request.Movimentos.Reverse();

                ListMovements = new List<CAListEntryCardMovement>();

                foreach (var movement in request.Movimentos)
                {
                    CardMovementEntry = new CAListEntryCardMovement(movement, CardMovementType.Others)
                    {
                        Selected = (index) => { MovementsManager.Current.Reset(); }
                    };

                    ListMovements.Add(CardMovementEntry);
                }
            }
            else if (output is ConsultaMovimentosCartaoCreditoRequestData request1)
            {
                request1.Movimentos.Reverse();

                ListMovements = new List<CAListEntryCardMovement>();

                foreach (var movement in request1.Movimentos)
                {
                    CardMovementEntry = new CAListEntryCardMovement(movement, CardMovementType.Credit)
                    {
                        Selected = (index) => { MovementsManager.Current.Reset(); }
                    };

                    ListMovements.Add(CardMovementEntry);
                }
            }
            else if (output is MovimentosData request2)
            {
                // This response's movements are copied into a new list and the copy is reversed,
                // so the response's own collection keeps its order.
                var movements = request2.Movimentos.ToList();
                movements.Reverse();

                ListMovements = new List<CAListEntryCardMovement>();

                foreach (var movement in movements)
                {
                    CardMovementEntry = new CAListEntryCardMovement(movement, CardMovementType.Others)
                    {
                        Selected = (index) => { MovementsManager.Current.Reset(); }
                    };

                    ListMovements.Add(CardMovementEntry);
                }
            }
            else
            {
                return;
            }
        }

        private void AddMovementLisEntries()
        {
            // A null list, meaning no movements response arrived, and an empty one both show the
            // empty-state message.
            if (ListMovements == null || ListMovements.Count <= 0)
            {
                AddNoMovementsDetailEntry();
            }
            else
            {
                foreach (var entry in ListMovements)
                {
                    DataList.List.Add(entry);
                }
            }
        }

        private void AddNoMovementsDetailEntry()
        {
            // New row objects are created on each call, and the fields keep the latest pair so
            // they can be removed by reference later.
            NoMovementsDetailEntry = new VMListEntryDetail(LanguageService["Ecra_Message_No_Card_Movements", "!Sem movimentos para as datas seleccionadas!", TextResource.ECRAS]);
            EmptySpacingEntry = new VMListEntryEmpty(1);
            DataList.List.Add(EmptySpacingEntry);
            DataList.List.Add(NoMovementsDetailEntry);
        }

        private void AddMovementHeaderEntry()
        {
            // "d" is the culture's short date pattern; a missing filter or a missing date falls
            // back to the same defaults used for the service request.
            string sDateFilterFrom = Filter?.StartDate?.ToString("d") ?? DateTime.Now.AddDays(DaysDefault).ToString("d");
            string sDateFilterUntil = Filter?.EndDate?.ToString("d") ?? DateTime.Now.ToString("d");

            string dateFilterText = LanguageService["Controls_Label_lblDe", "!De!", TextResource.CONTROLS] + " " + sDateFilterFrom +
            " " + LanguageService["Controls_Label_lbla", "!a!", TextResource.CONTROLS] + " " + sDateFilterUntil;

            // The filter's dates are copied into a new object rather than kept as a reference, so
            // later changes to the shared Filter do not also change LastFilter; with no filter,
            // the snapshot holds the default range.
            Func<Task> OnFilterAction = async () =>
            {
                MovementsFilterData filter = Filter != null ? new MovementsFilterData()
                {
                    StartDate = Filter.StartDate,
                    EndDate = Filter.EndDate
                } : new MovementsFilterData()
                {
                    EndDate = DateTime.Now,
                    StartDate = DateTime.Now.AddDays(DaysDefault)
                };

                LastFilter = filter;
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardMovementsNav, AnalyticsEvents.CardDateFilerNav);
                NavigationService.GoToCardDateFilter();
            };

            CardMovementHeaderEntry = new CAListEntryCardMovementsTopBar(dateFilterText, "calendar_icon", OnFilterAction);

            DataList.List.Add(CardMovementHeaderEntry);
        }
    }
}
