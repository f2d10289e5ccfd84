/*
 * Shows one selected term deposit: its details, a summary list and its movements grouped by date.
 * The account number comes from the shared DpNetCache. ViewDidAppear calls GetDPDetailInfo, then
 * awaits the full-detail request and then the statement request, one after the other.
 * CallWebServiceSucceed matches each result by its output type: details go into DPNet, the cache
 * and InfoList, and movements are grouped into DPMovements. The view reads groups by section
 * index. NavigateNext and NavigateBack leave or clear selection state in the cache for other
 * screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Proxies.DPNet;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.DPNet;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.DPNet;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetDetailViewModel : DPNetBaseViewModel
    {
        /// <summary>
        /// Label/value rows for the account summary. They stay null until a ConsultaCompleta result
        /// arrives and are rebuilt on each one.
        /// </summary>
        public List<(string item1, string item2)> InfoList;

        public override string AnalyticsScreenName => AnalyticsEvents.DPNetDetailNav;
        public string DPNetAccountTitle => LanguageService["Message_dp_net_detail_account_title", "!Conta DP!", TextResource.MESSAGE];
        public string DPNetBalanceTitle => LanguageService["Message_dp_net_detail_balance_title", "!Saldo!", TextResource.MESSAGE];
        public string DPNetLiquidationTitle => LanguageService["Message_dp_net_detail_liquidation_title", "!Liquidação!", TextResource.MESSAGE];
        public string DpNetCapitalization => LanguageService["Message_dp_net_detail_capitalization", "!Capitaliza!", TextResource.MESSAGE];
        public string DpNetDOTransfer => LanguageService["Message_dp_net_detail_do_transfer", "!Transfere para conta DO!", TextResource.MESSAGE];
        public string DPNetTitleText => LanguageService["Message_dp_net_knowmore_dp_net_title", "!DP Net!", TextResource.MESSAGE];
        /// <summary>
        /// Movements grouped by DataMovimento and ordered by the DescendedDateComparer given in
        /// SortMovementsByDate. The section numbers the view uses are positions in Keys. The
        /// property stays null until a statement with movements arrives.
        /// </summary>
        public SortedList<DateTime, List<MovimentoDetalhe>> DPMovements { get; set; }

        /// <summary>
        /// The balance is read from the cache, where DPNetListViewModel.NavigateNext stores the
        /// chosen account's SaldoContabilistico, not from the detail response.
        /// </summary>
        public string Saldo => EvreTor.Instance.DpNetCache.CurrentDPBalance.ToAmountFormat();

        /// <summary>
        /// The list screen sets this to true only when the account is among the liquidatable
        /// accounts, and NavigateBack resets it to false.
        /// </summary>
        public bool CanLiquidate => EvreTor.Instance.DpNetCache.CanLiquidate;

        #region ViewWillAppear

        /// <summary>
        /// Declared async void, so callers cannot await it. Title and the property refresh run only
        /// after both requests have been awaited, so bindings update once with the loaded data.
        /// </summary>
        public override async void ViewDidAppear()
        {
            base.ViewDidAppear();
            GetDPDetailInfo();
            await LoadDPNetDetailAsync();
            await LoadDPNetMovementsAsync();
            Title = DPNet.DescricaoProduto;
            RaiseAllPropertiesChanged();
        }

        public async Task LoadDPNetDetailAsync()
        {
            try
            {
                ServiceCalled = "ConsultaCompleta";
                ConsultaCompletaInputData inputData = new ConsultaCompletaInputData
                {
                    NrConta = EvreTor.Instance.DpNetCache.SelectDpNetDetailAccount,
                };
                // In this method only the catch branch hides the progress indicator; when
                // CallWebService completes normally it is not hidden here.
                EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
                await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaCompleta>(inputData), true);
            }
            catch (Exception)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        public async Task LoadDPNetMovementsAsync()
        {
            try
            {
                ExtratoAPedidoInputData inputData = new ExtratoAPedidoInputData
                {
                    NrConta = EvreTor.Instance.DpNetCache.SelectDpNetDetailAccount,
                    DataInicio = DPNet.DataAbertura,
                    DataFim = DateTime.Today,
                };
                ServiceCalled = "ExtratoAPedido";
                EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
                await CallWebService(async () => await ServiceManager.Current.Invoke<ExtratoAPedido>(inputData), true);
            }
            catch (Exception)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }
        #endregion

        #region Navigation
        /// <summary>
        /// section picks a date group in DPMovements and index picks a movement inside it. The
        /// chosen movement is left in the cache for the movement detail screen.
        /// </summary>
        public void NavigateNext(int section, int index)
        {
            var movements = GetMovementsFrom(section);
            EvreTor.Instance.DpNetCache.SelectDpNetMovement = movements[index];
            EvreTor.Instance.AnalyticsService
                .NavigateToScreen(AnalyticsEvents.DPNetDetailNav, AnalyticsEvents.DPNetMovementDetailNav);
            NavigationService.GoToDpNetMovementDetail();
        }

        public void NavigateToLiquidation()
        {
            EvreTor.Instance.AnalyticsService
                .NavigateToScreen(AnalyticsEvents.DPNetDetailNav, AnalyticsEvents.DPNetSelectLiquidationNav);
            NavigationService.GoToDpNetSelectLiquidation();
        }
        #endregion

        #region Utils
        /// <summary>
        /// Compares the group's date with the current UTC day. The same day gives the localized
        /// "today" text and the day before gives "yesterday". Any other date is shown as day, full
        /// month name in the current culture and four-digit year.
        /// </summary>
        public string GetSectionTitleFrom(int section)
        {
            DateTime date = DPMovements.Keys[section];
            if (date.Date == DateTime.UtcNow.Date)
            {
                return LanguageService["Message_dp_net_detail_today", "!Hoje!", TextResource.MESSAGE];
            }
            if (date.Date == DateTime.UtcNow.Date.AddDays(-1))
            {
                return LanguageService["Message_dp_net_detail_yesterday", "!Ontem!", TextResource.MESSAGE];
            }
            return date.ToString("dd MMMM yyyy");
        }

        public List<MovimentoDetalhe> GetMovementsFrom(int section)
        {
            var dateKey = DPMovements.Keys[section];
            return DPMovements[dateKey];
        }
        #endregion

        #region Web Service
        /// <summary>
        /// The base handler runs first, then the output type picks the branch; any other output
        /// type changes nothing here.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);
            switch (output)
            {
                case ConsultaCompletaOutputData detailOutput:
                    DPNet = detailOutput;
                    // Kept in the cache for later screens; NavigateBack sets it back to null.
                    EvreTor.Instance.DpNetCache.SelectDpNetDetail = DPNet;
                    UpdateSelectedDPInfoList();
                    break;
                case ExtratoAPedidoOutputData movementsOutput:
                    // A missing Movimentos array gives null, which SortMovementsByDate ignores, so
                    // the previous DPMovements is kept.
                    SortMovementsByDate(movementsOutput.Movimentos?.ToList());
                    break;
            }
        }
        #endregion

        #region BackNavigation
        /// <summary>
        /// Runs after the base navigation. It clears the selection so the next account opened
        /// starts with CanLiquidate false until the list screen sets it again.
        /// </summary>
        public override void NavigateBack()
        {
            base.NavigateBack();
            EvreTor.Instance.DpNetCache.CanLiquidate = false;
            EvreTor.Instance.DpNetCache.SelectDpNetDetail = null;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds a new grouping on each call. Because the list is reversed first, movements that
        /// share a date end up in the reverse of the order received: A then B on one date gives the
        /// list [B, A].
        /// </summary>
        private void SortMovementsByDate(List<MovimentoDetalhe> movements)
        {
            if (movements == null)
            {
                return;
            }
            movements.Reverse();
            DPMovements = new SortedList<DateTime, List<MovimentoDetalhe>>(new DescendedDateComparer());
            foreach (MovimentoDetalhe move in movements)
            {
                if (DPMovements.ContainsKey(move.DataMovimento))
                {
                    // The existing list is changed in place, so writing it back under the same key
                    // stores the same reference.
                    List<MovimentoDetalhe> temp = DPMovements[move.DataMovimento];
                    temp.Add(move);
                    DPMovements[move.DataMovimento] = temp;
                }
                else
                {
                    DPMovements.Add(move.DataMovimento, new List<MovimentoDetalhe> { move });
                }
            }
        }

        private void UpdateSelectedDPInfoList()
        {
            // Nine rows in a fixed display order. Dates use dd/MM/yyyy and the rate gets a percent
            // sign. Capitalization code "2" shows the DO transfer text and any other code shows
            // the capitalization text. Maturity action "3" shows yes and anything else shows no.
            // Both codes are compared with Equals, so they must not be null.
            InfoList = new List<(string item1, string item2)>
            {
                (item1: LanguageService["Message_dp_net_detail_owner_title", "!Nome do titular!", TextResource.MESSAGE], item2: DPNet.Nome),
                (item1: LanguageService["Message_dp_net_detail_agency_title", "!Agência!", TextResource.MESSAGE], item2: DPNet.DescricaoBalcao),
                (item1: LanguageService["Message_dp_net_detail_account_label", "!Conta D.O. associada!", TextResource.MESSAGE], item2: DPNet.ContaAssociada),
                (item1: LanguageService["Message_dp_net_detail_constitution_date_title", "!Data de constituição!", TextResource.MESSAGE], item2: DPNet.DataAbertura.ToString("dd/MM/yyyy")),
                (item1: LanguageService["Message_dp_net_detail_due_date_title", "!Data de vencimento!", TextResource.MESSAGE], item2: DPNet.DataVencimento.ToString("dd/MM/yyyy")),
                (item1: LanguageService["Message_dp_net_detail_deadline_title", "!Prazo!", TextResource.MESSAGE], item2: ToDescription(DPNet.Prazo)),
                (item1: LanguageService["Message_dp_net_detail_tanb_title", "!Taxa de juro!", TextResource.MESSAGE], item2: $"{DPNet.Taxa}%"),
                (item1: LanguageService["Message_dp_net_detail_payment_title", "!Tipo de capitalização!", TextResource.MESSAGE], item2: DPNet.CodigoCapitalizacao.Equals("2")? DpNetDOTransfer : DpNetCapitalization),
                (item1: LanguageService["Message_dp_net_detail_renovation_title", "!Renovação automática!", TextResource.MESSAGE], item2: DPNet.AccaoVencimento.Equals("3") ? LanguageService["Message_dp_net_detail_yes", "!sim!", TextResource.MESSAGE] : LanguageService["Message_dp_net_detail_no", "!não!", TextResource.MESSAGE]),
            };
        }
        #endregion
    }
}
