/*
 * Lets the user choose between total and partial liquidation of the current deposit. Whether
 * partial liquidation is offered is fixed when the view model is created, from the cached balance
 * and minimal movement amount. Each choice calls InvalidateDPNetLiquidationCache, logs the
 * analytics transition and then navigates to its flow. The help popup text depends on whether the
 * cache marks the deposit as DP Net.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation
{
    public class DPNetSelectLiquidationViewModel : DPNetBaseViewModel
    {
        /// <summary>
        /// Evaluated once, as a field initializer. The comparison is strict: a balance of 1000 with
        /// a minimal movement of 1000 gives false, so partial liquidation is not offered.
        /// </summary>
        public bool CanPartialLiquidation = EvreTor.Instance.DpNetCache.CurrentDPBalance > EvreTor.Instance.DpNetCache.MinimalMovementAmount;

        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.DPNetSelectLiquidationNav;
            }
        }

        public string Description => LanguageService["Message_dp_net_liquidation_description", "!Escolha uma das opções para liquidar o seu depósito a prazo.!", TextResource.MESSAGE];
        public string LiquidateTotalButtonText => LanguageService["Controls_dp_net_liquidateTotal", "!Liquidação total!", TextResource.CONTROLS].ToUpper();
        public string LiquidatePartialButtonText => LanguageService["Controls_dp_net_liquidatePartial", "!Liquidação parcial!", TextResource.CONTROLS].ToUpper();

        public DPNetSelectLiquidationViewModel()
        {
            Title = LanguageService["Message_dp_net_liquidation_title", "!Liquidação do DP!", TextResource.MESSAGE];
        }

        public void NavigateTotalLiquidation()
        {
            // The same invalidation is run before both flows, and again when leaving the
            // total-liquidation complete screen.
            EvreTor.Instance.InvalidateDPNetLiquidationCache();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetSelectLiquidationNav, AnalyticsEvents.DPNetTotalLiquidationNav);
            NavigationService.GoToDpNetTotalLiquidation();
        }

        public void NavigatePartialLiquidation()
        {
            EvreTor.Instance.InvalidateDPNetLiquidationCache();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DPNetSelectLiquidationNav, AnalyticsEvents.DPNetPartialLiquidationNav);
            NavigationService.GoToDpNetPartialLiquidation();
        }

        public override void ShowHelp()
        {
            var text = LanguageService["Message_dp_net_liquidation_selection_help_title", "!Informação!", TextResource.MESSAGE];
            // IsDPNet chooses between the DP Net message and the DP Net Super message; both
            // describe the same two options.
            var description = EvreTor.Instance.DpNetCache.IsDPNet
                                    ? LanguageService["Message_dp_net_liquidation_selection_help_message", "!Para liquidar a totalidade do seu DP Net, seleccione a opção “Liquidação Total”. Se optar pela opção “Liquidação Parcial”, tenha em atenção os limites mínimos de manutenção definidos para este depósito.!", TextResource.MESSAGE]
                                    : LanguageService["Message_dp_net_super_liquidation_selection_help_message", "!Para liquidar a totalidade do seu DP Net Super, seleccione a opção “Liquidação Total”. Se optar pela opção “Liquidação Parcial”, tenha em atenção os limites mínimos de manutenção definidos para este depósito.!", TextResource.MESSAGE];
            var textneutralButton = LanguageService["Controls_Label_btnFechar", "!Fechar!", TextResource.CONTROLS];
            NavigationService.ShowInformationPopup(text, description, textneutralButton);
        }
    }
}
