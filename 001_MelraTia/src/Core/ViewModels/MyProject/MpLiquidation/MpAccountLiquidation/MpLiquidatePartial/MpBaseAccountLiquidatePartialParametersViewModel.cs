/*
 * Drives the screen where a partial liquidation target is spread across savings goals. Each time
 * the view appears, SetupAsync reads the target from EvreTor.Instance.CurrentLiquidationValue,
 * which the amount screen stores before navigating here. It takes goals from the cached
 * EvreTor.Instance.MyProjectGoals or, if there are none, from the GetGoals service, whose reply
 * CallWebServiceSucceed stores. Goals and Balances are parallel lists, and each goal starts at
 * zero. UpdateValue writes one goal's amount, recomputes the total and the chart, and raises the
 * two events so the view can redraw. NavigateNext passes Balances on to the confirmation screen
 * through EvreTor.Instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using Microcharts;
using SkiaSharp;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial
{
    public class MpBaseAccountLiquidatePartialParametersViewModel : MyProjectBaseViewModel
    {

        /// <summary>
        /// Raised at the end of every UpdateValue, after ChartList is rebuilt, so subscribers can
        /// redraw the donut.
        /// </summary>
        public EventHandler UpdateGraphOnValueChanged;
        /// <summary>
        /// Raised right after UpdateGraphOnValueChanged, with LimitReached as its argument, so the
        /// view can enable or disable the liquidate button.
        /// </summary>
        public EventHandler<bool> UpdateLiquidateButton;

        public List<meltania.Proxies.MyProject.GoalDto> Goals;

        /// <summary>
        /// Amount chosen for each goal, in the same order as Goals. Both lists are rebuilt
        /// together, so an index into the goal list is valid here.
        /// </summary>
        public List<decimal> Balances;

        public string SubtitleText => LanguageService["Message_Label_partial_savings_liquidation", "!LIQUIDAÇÃO PARCIAL DA POUPANÇA!", TextResource.MESSAGE].ToUpper();

        public string DescriptionText => LanguageService["Message_Label_target_goals_liquidation", "!Identifique os objectivos alvo da redução de saldo!", TextResource.MESSAGE];

        public string PartialLiquidationText => LanguageService["Message_Label_mp_partial_liquidation_of", "!Liquidação parcial de!", TextResource.MESSAGE];

        public string ToBeLiquidatedText => LanguageService["Message_Label_mp_will_liquidate", "!Vai liquidar!", TextResource.MESSAGE];

        public string GraphText => LanguageService["Message_Label_mp_to_liquidate", "!para liquidar!", TextResource.MESSAGE];

        public string ButtonText => LanguageService["Controls_Buton_mp_settle", "!liquidar!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// Gets or sets the donut graph value.
        /// </summary>
        /// <value>The donut graph value.</value>
        public string DonutGraphValue
        {
            get
            {
                // Amount still to assign. For example, a target of 100 with 40 assigned shows 60.
                return VMFormatter.ToAmountWithoutCurrencyChar(TargetLiquidationValue - TotalLiquidationValue);
            }
        }

        public string InformationTitleText => LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE];

        public string InformationDescriptionText => LanguageService["Message_Label_mp_message_choose_goal_inf", "!Escolha o objectivo onde pretende liquidar uma parte do saldo para ser transferido para a sua conta D.O associada.!", TextResource.MESSAGE];

        public string OfText => LanguageService["Message_Label_mp_general_of", "!de!", TextResource.MESSAGE];

        public List<Entry> ChartList { get; set; }

        public decimal TotalLiquidationValue { get; set; }

        public decimal TargetLiquidationValue { get; set; }

        public bool LimitReached { get; set; }

        public string AccountNumber { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE];
        }

        public override async void ViewWillAppear()
        {
            // The base setup runs before SetupAsync. Because this method is async void, its caller
            // does not wait for the goals to load.
            base.ViewWillAppear();
            await SetupAsync();
        }

        async Task SetupAsync()
        {
            AccountNumber = EvreTor.Instance.SavingsDOAccount;
            // The processing overlay covers both branches, including the service wait, and is
            // hidden once the chart is built.
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
            if (EvreTor.Instance.MyProjectGoals?.Goals != null)
            {
                Goals = EvreTor.Instance.MyProjectGoals.Goals;
                Balances = new List<decimal>();
                foreach (var goal in Goals)
                    Balances.Add(0);
            }
            else
            {
                ServiceCalled = "GetGoals";
                // On success, CallWebServiceSucceed fills Goals and Balances and caches the reply,
                // so the next appearance takes the branch above.
                await CallWebService(async () => await ServiceManager.Current.Invoke<GetGoals>(new GetGoalsInputData()));
            }

            // Value throws if CurrentLiquidationValue is null, so a target must already be stored,
            // as the amount screen's NavigateNext does.
            TargetLiquidationValue = EvreTor.Instance.CurrentLiquidationValue.Value;
            // Every appearance resets the total, and Balances is rebuilt with zeros, so per-goal
            // entries from an earlier visit are dropped.
            TotalLiquidationValue = 0;

            ChartList = new List<Entry>() {
                new Entry(0) { Color = SKColor.Parse("D9E3E6") },
                new Entry(( 1 - (float)TargetLiquidationValue)) { Color = SKColor.Parse("22AA75") }
            };
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            // Raised once after all fields are set, so every bound text and the donut value
            // refresh together.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Updates the value of the insert amount.
        /// </summary>
        /// <param name="value">Value.</param>
        public void UpdateValue(decimal value, int goalIndex)
        {
            // goalIndex must be within Balances, which holds one entry per goal.
            Balances[goalIndex] = value;
            decimal total = (decimal)0.0;
            foreach (decimal balance in Balances)
                total += balance;

            TotalLiquidationValue = total;

            // Trace with a target of 100 and balances [30, 0]: setting goal 1 to 90 gives a total
            // of 120, so goal 1 is set to 100 - 30 = 70. TotalLiquidationValue keeps the 120
            // summed above.
            if (TotalLiquidationValue > TargetLiquidationValue)
            {
                decimal checkTotal = (decimal)0.0;
                for (int i = 0; i < Balances.Count; i++)
                {
                    if (i != goalIndex)
                        checkTotal += Balances[i];
                }
                // The target keeps its cents here, e.g. a target of 100.50 with 30
                // on other goals caps this goal at 70.50.
                Balances[goalIndex] = TargetLiquidationValue - checkTotal;
            }

            // The first slice is the assigned total and the second is the remainder. The view
            // reads this list when UpdateGraphOnValueChanged fires.
            ChartList = new List<Entry>() {
                new Entry((float)TotalLiquidationValue) { Color = SKColor.Parse("D9E3E6") },
                new Entry((float)(TargetLiquidationValue - TotalLiquidationValue)) { Color = SKColor.Parse("22AA75") }
            };

            // True once the assigned total reaches or passes the target. UpdateLiquidateButton
            // carries this flag.
            LimitReached = TotalLiquidationValue >= TargetLiquidationValue;

            UpdateGraphOnValueChanged?.Invoke(this, EventArgs.Empty);
            UpdateLiquidateButton?.Invoke(this, LimitReached);
        }

        public virtual void NavigateNext()
        {
            // The confirmation screen gets the per-goal amounts in the same order as Goals. The
            // sync subclass overrides this method to open its own confirmation screen.
            EvreTor.Instance.CurrentLiquidationBalances = Balances;
            NavigationService.GoToMpAccountLiquidatePartialConfirmation();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpAccountLiquidatePartialParametersNav, AnalyticsEvents.MpAccountLiquidatePartialConfirmationNav);
        }

        /// <summary>
        /// Call this when the web-service call succeeds
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // Only a goals reply is handled here. Any other output gets no further handling after
            // the base call.
            if (output is GetGoalsOutputData prod)
            {
                // Caching the reply lets later SetupAsync runs use these goals without calling the
                // service.
                EvreTor.Instance.MyProjectGoals = prod;
                // A null goal list becomes empty, so Balances ends up as an empty list rather than
                // null.
                Goals = prod.Goals ?? new List<meltania.Proxies.MyProject.GoalDto>();
                Balances = new List<decimal>();
                foreach (var goal in Goals)
                    Balances.Add(0);
            }
        }

        public override void ShowHelp()
        {
            // No popup is shown when the localized description is empty.
            if (string.IsNullOrEmpty(InformationDescriptionText))
            {
                return;
            }

            NavigationService.ShowInformationPopup(InformationTitleText, InformationDescriptionText, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS].ToUpper(), false);
        }
    }


}
