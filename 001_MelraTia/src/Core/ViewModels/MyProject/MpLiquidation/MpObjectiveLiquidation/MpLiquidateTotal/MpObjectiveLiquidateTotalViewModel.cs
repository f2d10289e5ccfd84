/*
 * Shows the first step of a total goal liquidation: the goal name, the associated account, and a
 * sentence saying the goal's whole balance will be transferred on today's date. Values come from
 * the shared goal cache and account state on load. The button moves on to the total-liquidation
 * summary.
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
    public class MpObjectiveLiquidateTotalViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpObjectiveLiquidateTotalNav;

        public string GoalName { get; set; }

        public string SubtitleText
          => LanguageService["Message_Label_mp_total_settling_title", "!LIQUIDAÇÃO TOTAL DO OBJECTIVO!", TextResource.MESSAGE]
            .ToUpper();

        public string AccountText
          => LanguageService["Message_Label_mp_account_account", "!Conta!", TextResource.MESSAGE];

        public string AccountNumber { get; set; }

        public string CurrencyText
          => "EUR";

        /// <summary>
        /// Uses the full goal balance and the date captured at load, formatted as dd/MM/yyyy.
        /// </summary>
        public string InformationText
          => string.Format(LanguageService["Message_Label_mp_settlement_message1", "!Serão transferidos {0} para a conta D.O. associada, na data {1}", TextResource.MESSAGE], VMFormatter.ToAmountFormat(LiquidationValue), LiquidationDate.ToString("dd/MM/yyyy"));

        public string ButtonText
          => LanguageService["Controls_Buton_mp_confirm", "!Confirmar!", TextResource.CONTROLS]
            .ToUpper();

        public GoalDto SelectedGoal { get; set; }
        public decimal LiquidationValue { get; set; }
        public DateTime LiquidationDate { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            AccountNumber = EvreTor.Instance.SavingsDOAccount;

            SelectedGoal = EvreTor.Instance.GoalCache.Goal;

            // Without a selected goal, GoalName and LiquidationValue keep their current values,
            // which start as null and 0.
            if (SelectedGoal != null)
            {
                GoalName = SelectedGoal?.Name ?? string.Empty;
                // A goal with no balance gives a value of 0.
                LiquidationValue = SelectedGoal.Balance.GetValueOrDefault();
            }

            // The displayed date is the local time at load.
            LiquidationDate = DateTime.Now;

            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpobjectiveliquidatetotal");
            base.ViewWillAppear();
        }

        public void GoToMpObjectiveLiquidateTotalSummary()
        {
            NavigationService.GoToMpObjectiveLiquidateTotalSummary();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpObjectiveLiquidateTotalNav, AnalyticsEvents.MpObjectiveLiquidateTotalSummaryNav);
        }
    }
}
