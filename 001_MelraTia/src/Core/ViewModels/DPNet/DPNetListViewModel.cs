/*
 * Lists the customer's term deposit accounts and passes the chosen one to the detail screen.
 * ViewWillAppear requests the account list and then the accounts that can be liquidated, and
 * CallWebServiceSucceed stores each result by output type. On selection, NavigateNext writes the
 * account number, balance and product flag into DpNetCache. It then looks the account up in the
 * liquidation list to set MinimalMovementAmount and CanLiquidate, and navigates.
 * DPNetDetailViewModel later reads those cache values.
 */
using System.Collections.Generic;
using System.Linq;
using AlriTo.Core.Framework.Proxies.DPNet;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Language;
using MelraTia.Core.Output.DPNet;
using MelraTia.Core.Services.DPNet;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet
{
    public class DPNetListViewModel : DPNetBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.DPNetListNav;
        public string DPNetAccountTitle => LanguageService["Message_dp_net_list_account_title", "!Número de conta DP!", TextResource.MESSAGE];
        public string DPNetBalanceTitle => LanguageService["Message_dp_net_list_balance_title", "!Saldo!", TextResource.MESSAGE];
        public string DPNetProductTitle => LanguageService["Message_dp_net_list_product_title", "!Nome do produto!", TextResource.MESSAGE];
        public string DPNetExpireDateTitle => LanguageService["Message_dp_net_list_expire_date_title", "!Data de vencimento!", TextResource.MESSAGE];
        public string DPNetTopInfo => LanguageService["Message_dp_net_list_top_info", "!Escolha um depósito a prazo da seguinte lista.!", TextResource.MESSAGE];
        public string DPNetTitle => LanguageService["Message_dp_net_list_title", "!Depósitos a prazo!", TextResource.MESSAGE];
        public string CreateDPButtonText => LanguageService["Controls_dp_net_list_create_dp", "!SUBSCREVER NOVO DP!", TextResource.CONTROLS].ToUpper();
        public IList<ContaCDPorAdesaoParticularDetalhe> DpNets { get; set; }
        public IList<ContasPossiveisLiquidarOutputListaContas> DpNetsLiquidationInformationList { get; set; }

        /// <summary>
        /// Resets CanLiquidate so no earlier selection carries over before an account is chosen.
        /// </summary>
        public DPNetListViewModel()
        {
            Title = DPNetTitle;
            EvreTor.Instance.DpNetCache.CanLiquidate = false;
        }

        #region ViewWillAppear
        /// <summary>
        /// The two requests run in sequence. GetMinimalDPMovementAmount needs the liquidation list
        /// when an account is selected. Properties are refreshed only after both requests complete.
        /// </summary>
        public override async void ViewWillAppear()
        {
            base.ViewWillAppear();

            ConsultaContasCDPorAdesaoParticularInputData inputData = new ConsultaContasCDPorAdesaoParticularInputData();
            ServiceCalled = "ConsultaContasCDPorAdesaoParticular";
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaContasCDPorAdesaoParticular>(inputData), true);

            // The liquidation query is scoped to the current subscription.
            ContasPossiveisLiquidarInputData contasPossiveisLiquidarInputData = new ContasPossiveisLiquidarInputData { SubscriptionId = EvreTor.Instance.CurrentSubscription };
            ServiceCalled = "ContasPossiveisLiquidar";
            await CallWebService(async () => await ServiceManager.Current.Invoke<ContasPossiveisLiquidar>(contasPossiveisLiquidarInputData), true);
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// index is a position in DpNets as last loaded. IsDPNet is true only when the product code
        /// equals the fixed code compared here.
        /// </summary>
        public void NavigateNext(int index)
        {
            EvreTor.Instance.DpNetCache.SelectDpNetDetailAccount = DpNets[index].Conta;
            EvreTor.Instance.DpNetCache.CurrentDPBalance = DpNets[index].SaldoContabilistico;
            EvreTor.Instance.DpNetCache.IsDPNet = DpNets[index].Produto == "3353";
            GetMinimalDPMovementAmount(DpNets[index]);
            EvreTor.Instance.AnalyticsService
                .NavigateToScreen(AnalyticsEvents.DPNetListNav, AnalyticsEvents.DPNetDetailNav);
            NavigationService.GoToDpNetDetail();
        }

        public void GoToDpNetContract()
        {
            EvreTor.Instance.AnalyticsService
                .NavigateToScreen(AnalyticsEvents.DPNetListNav, AnalyticsEvents.DPNetOnboardNav);
            NavigationService.GoToDPNetContract();
        }
        #endregion

        #region Web Service
        /// <summary>
        /// Unlike the detail screen, this calls the base handler only for output types not handled
        /// here. A missing array leaves the matching list null.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaContasCDPorAdesaoParticularOutputData listOutput:
                    DpNets = listOutput.Contas?.ToList();
                    break;
                case ContasPossiveisLiquidarOutputData liquidateOutput:
                    DpNetsLiquidationInformationList = liquidateOutput.ListaContas?.ToList();
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }
        #endregion

        #region private
        /// <summary>
        /// A linear search by account number using Equals. The first match sets
        /// MinimalMovementAmount from CapitalMinimoManutencao and enables liquidation. With no
        /// liquidation list the method returns without touching CanLiquidate. With a list but no
        /// match, CanLiquidate becomes false.
        /// </summary>
        private void GetMinimalDPMovementAmount(ContaCDPorAdesaoParticularDetalhe dpNet)
        {
            if (DpNetsLiquidationInformationList == null)
            {
                return;
            }
            foreach (ContasPossiveisLiquidarOutputListaContas liquidation in DpNetsLiquidationInformationList)
            {
                if (liquidation.Conta.Equals(dpNet.Conta))
                {
                    EvreTor.Instance.DpNetCache.MinimalMovementAmount = liquidation.CapitalMinimoManutencao;
                    EvreTor.Instance.DpNetCache.CanLiquidate = true;
                    return;
                }
            }
            EvreTor.Instance.DpNetCache.CanLiquidate = false;
        }
        #endregion
    }
}
