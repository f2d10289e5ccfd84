/*
 * Drives the screen where the user picks total or partial liquidation of the whole savings
 * account, supplying its texts and routing each choice to its own flow. Each navigation is
 * followed by an analytics event that names this screen as the source and the chosen flow as the
 * target.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.MpObjectiveLiquidation;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation
{
    public class MpAccountLiquidationSelectionViewModel : MpBaseLiquidationSelectionViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidationSelectionNav;

        /// <summary>
        /// The localized subtitle is upper-cased on every read, whatever casing the resource holds.
        /// </summary>
        public override string SubtitleText
            => LanguageService["Message_mp_savings_liquidation", "! LIQUIDAÇÃO Da poupança!", TextResource.MESSAGE]
            .ToUpper();
        
        public override string DescriptionText
            => LanguageService["Message_mp_savings_liquidation_options", "!Escolha uma das opções para liquidar a poupança disponível.!", TextResource.MESSAGE];

        public override string InformationTitleText
            => LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE];

        public override string InformationDescriptionText
            => LanguageService["Message_Label_mp_message_total_partial_settlement_inf", "!A opção Liquidação Total permite transferir o saldo total da sua poupança para a conta D.O associada à mesma. A opção liquidação parcial permite transferir uma parte do saldo da sua poupança que tem de definir.!", TextResource.MESSAGE];

        public override void ViewWillAppear()
        {
            // The location id is written to shared state before the base runs, so the base
            // appearing logic already sees this screen's id.
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidationselection");
            base.ViewWillAppear();
        }

        public override void NavigateNextTotal()
        {
            // Navigation happens first, and the screen-change event is logged after it.
            NavigationService.GoToMpAccountLiquidateTotal();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidationSelectionNav, AnalyticsEvents.MpAccountLiquidateTotalNav);
        }
        
        public override void NavigateNextPartial()
        {
            NavigationService.GoToMpAccountLiquidatePartial();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidationSelectionNav, AnalyticsEvents.MpAccountLiquidatePartialNav);
        }
    }
}
