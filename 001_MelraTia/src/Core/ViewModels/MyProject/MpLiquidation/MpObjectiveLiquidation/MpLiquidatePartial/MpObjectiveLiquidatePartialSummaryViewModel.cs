/*
 * Builds the summary for a partial goal liquidation from shared state: the selected goal, the
 * associated account, and the stored liquidation amount and operation date. From these it derives
 * the transfer sentence and the goal's balance after liquidation, then hands off to the
 * confirmation screen. The computed texts read the current properties on every access, so they
 * follow whatever ViewDidLoad has set.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Application.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpObjectiveLiquidation.MpLiquidatePartial
{
    public class MpObjectiveLiquidatePartialSummaryViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpObjectiveLiquidatePartialSummaryNav;

        public string GoalName { get; set; }

        public string SubtitleText
          => LanguageService["Message_Label_mp_partial_settling_title", "!LIQUIDAÇÃO PARCIAL DO OBJECTIVO!", TextResource.MESSAGE]
            .ToUpper();

        public string AccountText
          => LanguageService["Message_Label_mp_account_account", "!Conta!", TextResource.MESSAGE];

        public string AccountNumber { get; set; }

        public string CurrencyText
          => "EUR";

        public string LiquidatedDate { get; set; }

        /// <summary>
        /// A missing amount is formatted as zero, while a missing date leaves the second slot
        /// empty.
        /// </summary>
        public string InformationText
          => string.Format(LanguageService["Message_Label_mp_settlement_message1", "!Serão transferidos {0} para a conta D.O. associada, na data {1}", TextResource.MESSAGE], VMFormatter.ToAmountFormat(LiquidatedAmount.GetValueOrDefault(0)), LiquidatedDate);

        public string AfterTitleText
          => LanguageService["Message_Label_mp_total_settling_message", "!ESTADO DO OBJECTIVO APÓS LIQUIDAÇÃO!", TextResource.MESSAGE]
            .ToUpper();

        public string ButtonText
          => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", TextResource.CONTROLS]
            .ToUpper();

        public string OfText => LanguageService["Message_Label_mp_general_of", "!de!", TextResource.MESSAGE];

        public string AfterProgressBarText
        {
            get
            {
                // The remaining amount is the goal balance (null treated as 0) minus the
                // liquidated amount, so a balance of 500 and an amount of 200 give 300. With no
                // selected goal or no amount, the result is null and that part of the text is
                // empty.
                var remainingAmount = SelectedGoal?.Balance.GetValueOrDefault(0) - LiquidatedAmount;
                var goalSettings = SelectedGoal?.GoalSettings;

                // The target part is left empty when the goal has no settings.
                return $"{(remainingAmount.HasValue ? VMFormatter.ToAmountWithoutCurrencyChar(remainingAmount.Value) : null)} " +
                    $"{OfText} {(goalSettings != null ? VMFormatter.ToAmountFormat(goalSettings.TargetAmount) : null)}";
            }
        }

        public GoalDto SelectedGoal { get; set; }
        public decimal? LiquidatedAmount { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // GoalCache must already exist because its Goal is read without a null check; a null
            // Goal is handled by the reads below.
            SelectedGoal = EvreTor.Instance.GoalCache.Goal;

            GoalName = SelectedGoal?.Name ?? string.Empty;

            AccountNumber = EvreTor.Instance.SavingsDOAccount;

            LiquidatedAmount = EvreTor.Instance.CurrentLiquidationValue;
            // The operation date is formatted only when present; otherwise LiquidatedDate stays
            // null.
            LiquidatedDate = EvreTor.Instance.CurrentOperationDate?.ToString("dd/MM/yyyy");

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidatepartialsummary");
            base.ViewWillAppear();
        }

        public void GoToMpObjectiveLiquidatePartialConfirmation()
        {
            NavigationService.GoToMpObjectiveLiquidatePartialConfirmation();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectiveLiquidatePartialSummaryNav, AnalyticsEvents.MpObjectiveLiquidatePartialConfirmationNav);
        }
    }
}
