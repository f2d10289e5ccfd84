/*
 * Supplies the texts for the screen where the user chooses total or partial liquidation of a
 * single savings goal, and routes each choice to its flow. Both navigation overrides only change
 * screens and log no analytics event.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.MpObjectiveLiquidation;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpObjectiveLiquidation
{
    public class MpObjectiveLiquidationSelectionViewModel : MpBaseLiquidationSelectionViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpObjectiveLiquidationSelectionNav;

        /// <summary>
        /// The subtitle is upper-cased on every read, regardless of the resource's casing.
        /// </summary>
        public override string SubtitleText
            => LanguageService["Message_Label_mp_settling_goal_title", "!LIQUIDAÇÃO DO OBJECTIVO!", TextResource.MESSAGE]
            .ToUpper();

        public override string DescriptionText
           => LanguageService["Message_Label_mp_settling_goal_message", "!Escolha uma das opções para liquidar o saldo disponível neste objectivo.!", TextResource.MESSAGE];

        public override string InformationTitleText
           => LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE];

        public override string InformationDescriptionText
           => LanguageService["Message_Label_mp_message_total_settlement_inf", "!A opção liquidação total permite liquidar o valor total que tem no objectivo. Se escolher liquidação parcial pode liquidar apenas uma parte do valor que tem no objectivo. O dinheiro é transferido para a conta D.O associada à sua poupança.!", TextResource.MESSAGE];

        public override void ViewWillAppear()
        {
            // The location id is stored in shared state before the base appearing logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidationselection");
            base.ViewWillAppear();
        }

        public override void NavigateNextTotal()
         => NavigationService.GoToMpObjectiveLiquidateTotal();

        public override void NavigateNextPartial()
            => NavigationService.GoToMpObjectiveLiquidatePartial();
    }
}
