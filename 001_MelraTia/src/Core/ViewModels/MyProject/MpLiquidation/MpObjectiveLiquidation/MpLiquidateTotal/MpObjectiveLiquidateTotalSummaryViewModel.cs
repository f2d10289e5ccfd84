/*
 * Prepares the summary for a total goal liquidation and asks whether the goal should be deleted or
 * kept once its whole balance is withdrawn. On load it stores the full balance and the current UTC
 * time in shared state as the liquidation value and operation date. Both answers lead to the same
 * confirmation screen. They differ only in the CurrentLiquidationCloseGoal flag left in shared
 * state.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Application.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpObjectiveLiquidation.MpLiquidateTotal
{
    public class MpObjectiveLiquidateTotalSummaryViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpObjectiveLiquidateTotalSummaryNav;

        public string GoalName { get; set; }

        public string SubtitleText
          => LanguageService["Message_Label_mp_total_settling_title", "!LIQUIDAÇÃO TOTAL DO OBJECTIVO!", TextResource.MESSAGE]
            .ToUpper();

        public string AfterText
          => LanguageService["Message_Label_mp_total_settling_message", "!Estado do objectivo após liquidação!", TextResource.MESSAGE];

        public string ConfirmationText
          => LanguageService["Message_Label_mp_total_settling_message1", "!Pretende eliminar o objectivo ou manter com 0€?!", TextResource.MESSAGE];

        public string DeleteButtonText
          => LanguageService["Message_Label_mp_settle_delete_title", "!Liquidar e eliminar objectivo!", TextResource.MESSAGE];

        public string KeepButtonText
          => LanguageService["Controls_Buton_mp_settle_maintain", "!Liquidar e manter o objectivo!", TextResource.CONTROLS].ToUpper();

        public string DeleteText
          => LanguageService["Message_Label_mp_settle_delete_message", "!Ao liquidar e eliminar um objectivo, irá removê-lo de forma permanente da sua NB Poupança My Project.!", TextResource.MESSAGE];

        public string KeepAlertButtonText
          => LanguageService["Controls_Buton_mp_keep_goal", "!MANTER O OBJECTIVO!", TextResource.CONTROLS].ToUpper();

        public string DeleteAlertButtonText
           => LanguageService["Controls_Buton_mp_delete_goal", "!SIM, ELIMINAR O OBJECTIVO!", TextResource.CONTROLS].ToUpper();

        public string OfText => LanguageService["Message_Label_mp_general_of", "!de!", TextResource.MESSAGE];

        public GoalDto SelectedGoal { get; set; }
        public string AfterProgressBarText { get; set; }
        public decimal? LiquidatedAmount { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // GoalCache must already exist; a null goal is handled by the null-conditional reads
            // below.
            SelectedGoal = EvreTor.Instance.GoalCache.Goal;

            GoalName = SelectedGoal?.Name ?? string.Empty;

            // Valor alcançado
            var goalSettings = SelectedGoal?.GoalSettings;
            // After a total liquidation the reached amount is 0, so only the target varies. For a
            // target of 1000 the text is "0", the "of" label, the formatted 1000 and "€". The
            // target part is empty when the goal has no settings.
            AfterProgressBarText = $"0 {OfText} " +
                $"{(goalSettings != null ? VMFormatter.ToAmountWithoutCurrencyChar(goalSettings.TargetAmount) : null)} €";

            LiquidatedAmount = SelectedGoal?.Balance;
            // Stored in shared state so the screens that follow use the same amount; a goal
            // without a balance stores null.
            EvreTor.Instance.CurrentLiquidationValue = SelectedGoal?.Balance;
            // The operation date is taken as UTC at the moment this screen loads.
            EvreTor.Instance.CurrentOperationDate = DateTime.UtcNow;

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidatetotalsummary");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Shows a confirmation alert with two callbacks instead of deciding directly. The first
        /// leaves CurrentLiquidationCloseGoal false and the second sets it true; both then open the
        /// confirmation screen and log the same screen change. ShowLiquidationConfirmation decides
        /// which alert button runs which callback.
        /// </summary>
        public void OnDeleteObjective()
        {
            Action action = new Action(() =>
            {
                EvreTor.Instance.CurrentLiquidationCloseGoal = false;
                NavigationService.GoToMpObjectiveLiquidateTotalConfirmation();
                EvreTor.Instance.AnalyticsService.NavigateToScreen("MpObjectiveLiquidateTotalSummary", "MpObjectiveLiquidateTotalConfirmation");
            });

            Action action1 = new Action(() =>
            {
                EvreTor.Instance.CurrentLiquidationCloseGoal = true;
                NavigationService.GoToMpObjectiveLiquidateTotalConfirmation();
                EvreTor.Instance.AnalyticsService.NavigateToScreen("MpObjectiveLiquidateTotalSummary", "MpObjectiveLiquidateTotalConfirmation");
            });

            AlertsService.ShowLiquidationConfirmation(action, action1, DeleteButtonText, DeleteText, KeepAlertButtonText, DeleteAlertButtonText);
        }

        /// <summary>
        /// Keeping the goal skips the alert and sets the flag to false before moving on.
        /// </summary>
        public void OnKeepObjective()
        {
            EvreTor.Instance.CurrentLiquidationCloseGoal = false;
            NavigationService.GoToMpObjectiveLiquidateTotalConfirmation();
            EvreTor.Instance.AnalyticsService.NavigateToScreen("MpObjectiveLiquidateTotalSummary", "MpObjectiveLiquidateTotalConfirmation");
        }
    }
}
