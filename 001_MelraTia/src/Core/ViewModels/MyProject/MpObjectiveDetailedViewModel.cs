/*
 * Backs the detail screen for a single savings goal and prepares everything it shows. ViewDidLoad
 * and ViewWillAppear both start LoadDataAsync. That method reads the cached goal and goal list
 * from the EvreTor singleton and calls GetGoals or GetGoalDetail when they are missing.
 * CallWebServiceSucceed stores those responses in GoalDto, the shared caches and DetailReady.
 * LoadDataAsync then derives the chart, remaining amount, delivery settings, encouragement
 * messages and button visibility, and raises one change notification for all properties. The GoTo
 * methods and NavigateBack leave the screen and record each move in analytics.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core;
using MelraTia.App;
using MelraTia.Core.Application.MyProject;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies.MyProject;
using Microcharts;
using SkiaSharp;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpObjectiveDetailedViewModel : MyProjectBaseViewModel
    {
        /// <summary>
        /// Lowest balance a goal must hold for the transfer button to appear; the comparison uses
        /// &gt;=, so a balance of exactly 0.01 qualifies.
        /// </summary>
        public static readonly decimal MINIMUM_TRANSFER_BALANCE = 0.01M;

        public override string AnalyticsScreenName => AnalyticsEvents.MpObjectiveDetailedNav;


        public string AccumulatedText =>
            LanguageService["Message_Label_mp_goals_category_message", "!Acumulado!", TextResource.MESSAGE];


        public string MissingText =>
            LanguageService["Message_Label_mp_goals_category_message1", "!Faltam {0}!", TextResource.MESSAGE];


        public string EncouragementTitleText =>
            LanguageService["Message_Label_mp_excelent_text", "!Excelente!", TextResource.MESSAGE];


        public string EncouragementSubtitleText =>
            LanguageService["Message_Label_mp_goals_category_message3",
                "!Já ultrapassou 1/3 da poupança necessária para o total dos objectivos desta categoria!",
                TextResource.MESSAGE];


        public string EncouragementSubtitleText2 =>
            LanguageService["Message_Label_mp_goals_category_message4",
                "!Já ultrapassou 2/3 da poupança necessária para o total dos objectivos desta categoria!",
                TextResource.MESSAGE];


        public string EncouragementSubtitleText3 =>
            LanguageService["Message_Label_mp_goals_category_message5", "!Parabéns. Objectivo Cumprido.!",
                TextResource.MESSAGE];


        public string EncouragementSubtitleText5 =>
            LanguageService["Message_Label_mp_goals_category_message7",
                "!Atingiu a totalidade do montante para este objectivo.!",
                TextResource.MESSAGE];


        public string EncouragementSubtitleText4 =>
            LanguageService["Message_Label_mp_goals_category_message2",
                "!De pequeninos grãos se fazem grandes montes. Continue a poupar.!",
                TextResource.MESSAGE];


        public string ReinforcementButtonText =>
            LanguageService["Controls_Buton_mp_creat_point_reinforcement", "!Reforço pontual!", TextResource.CONTROLS];


        public string TransferButtonText =>
            LanguageService["Controls_Buton_mp_balance_transfer", "!Transferir saldo!", TextResource.CONTROLS];

        public string LiquidateButtonText =>
            LanguageService["Controls_Buton_mp_settling", "!Liquidação!", TextResource.CONTROLS];

        public string DeliveryTitleText =>
            LanguageService["Message_Label_mp_goals_message", "!Entregas mensais!", TextResource.MESSAGE].ToUpper();


        public string EmptyDeliveryTitleText =>
            LanguageService["Message_Label_mp__goals_message6",
                "!Não existem entregas mensais programadas para este objectivo.!", TextResource.MESSAGE].ToUpper();


        public string DeliveryText =>
            LanguageService["Message_Label_mp_goals_message1", "!Valor da entrega!", TextResource.MESSAGE];


        public string ScheduledDayText =>
            LanguageService["Message_Label_mp_goals_message2", "!Dia agendado!", TextResource.MESSAGE];


        public string NextDeliveryText =>
            LanguageService["Message_Label_mp_goals_message3", "!Próxima entrega!", TextResource.MESSAGE];

        public string ChangeParametersButtonText => LanguageService["Controls_Buton_mp_change_settings",
            "!Alterar configurações!",
            TextResource.CONTROLS].ToUpper();

        public string RemainderText { set; get; }
        public string DeliveryValue { set; get; }
        public int DeliveryDay { set; get; }
        public DateTime NextDelivery { set; get; }
        public string NextDeliveryString { set; get; }
        public GoalDto GoalDto { set; get; }
        public List<Entry> ChartList { set; get; }
        /// <summary>
        /// Formats the ratio with one decimal in Portuguese culture, so 0.123 shows as 12,3.
        /// Removing ",0%" drops the decimal from whole values whose text ends exactly that way.
        /// </summary>
        public string GoalCompletionPerc => CompletionRatio.ToString("P1", new CultureInfo("pt-PT")).Replace(",0%", "%");
        /// <summary>
        /// Reads GoalDto directly, so it needs a non-null GoalDto; a null balance is shown as a
        /// zero amount.
        /// </summary>
        public string BalanceString => VMFormatter.ToAmountFormat(GoalDto.Balance.GetValueOrDefault(0M));
        /// <summary>
        /// Kept between 0 and 1 by LoadDataAsync, and feeds the chart, the percentage text and the
        /// choice of encouragement message.
        /// </summary>
        public decimal CompletionRatio { set; get; }
        public string EncouragementTitlePostLogic { set; get; }
        public string EncouragmentSubtitlePostLogic { set; get; }

        public List<GoalTransactionVisionDto> History { set; get; }

        public bool ShowTransferButton { set; get; }
        public bool ShowLiquidationButton { set; get; }

        /// <summary>
        /// Set to true only when a goal detail response arrives. While it is true and a GoalDto
        /// exists, LoadDataAsync returns early without fetching or recomputing.
        /// </summary>
        private bool DetailReady = false;

        public MpObjectiveDetailedViewModel()
        {
            Title = LanguageService["Message_Label_mp_goals_title", "!Os seus objectivos!", TextResource.MESSAGE];
        }

        public override void ViewDidLoad()
        {
            EvreTor.Instance.LocationID = this.GetLocationIDString("mpobjectivedetailed");
            base.ViewDidLoad();
            // Starts the load without awaiting it. The task is kept so ViewWillAppear can tell
            // whether this load is still running.
            _loadDataTask = LoadDataAsync();

        }

         public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            //only overwrite this if it has been completed
            if (_loadDataTask == null || _loadDataTask.IsCompleted == true)
            {
                _loadDataTask = LoadDataAsync();
            }
        }
        
        private Task _loadDataTask;
        /// <summary>
        ///     Creates a task that represents the load data operation.
        /// </summary>
        /// <returns>The Task object that represents the load data operation.</returns>
        private async Task LoadDataAsync()
        {
            // Every path must hide this indicator: the early return in the else branch and the end
            // of the method both do.
            AlertsService.ShowServiceProcessing("");

                //check if there is already a goal
                GoalDto = EvreTor.Instance.GoalCache?.Goal ?? null;

                string goalId = EvreTor.Instance.CurrentGoalId;

                //if the goals list is missing, get goals again
                if (EvreTor.Instance.MyProjectGoals?.Goals == null) 
                {
                    ServiceCalled = nameof(GetGoals);
                    await CallWebService(() => ServiceManager.Current.Invoke<GetGoals>(new GetGoalsInputData()), false);
                }

                //if we don't have the goal detail yet
                if (DetailReady == false || GoalDto == null)
                {
                    //if we still don't have a goal, let's take the 1st element if it exists
                    if (GoalDto == null)
                    {
                        // Falls back to the first listed goal only when no current goal id is set
                        // and the list has at least one entry.
                        if (string.IsNullOrEmpty(goalId) && EvreTor.Instance.MyProjectGoals?.Goals?.Count > 0)
                        {
                        goalId = EvreTor.Instance.MyProjectGoals?.Goals.First()?.Id;
                    }
                }
                    else //if we already have a goal, use it's id
                    {
                        // A cached goal's id takes precedence over EvreTor's CurrentGoalId.
                        goalId = GoalDto.Id;
                    }


                //if we still don't have a goal we have to get back to the MPObjectivesList since we still have not created any goals yet
                if (string.IsNullOrEmpty(goalId))
                {
                    
                        NavigationService.GoToMpObjectivesList();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(
                            AnalyticsEvents.MpObjectiveDetailedNav,
                            AnalyticsEvents.MpObjectivesListNav);

                    }
                else
                {
                   ServiceCalled = nameof(GetGoalDetail);

                    //get the new goal dto
                    await CallWebService(() => ServiceManager.Current.Invoke<GetGoalDetail>(new GetGoalDetailInputData { GoalId = goalId }), true);
                }

            }
                else
                {
                    AlertsService.HideServiceProcessing();
                    return;
                }

            //just to be extra defensive in terms of possible GoalDetail errors and avoid a crash
            if (GoalDto == null)
            {
                // An empty placeholder lets the property reads below run when the detail call
                // produced no goal.
                GoalDto = new GoalDto();
            }


            // A missing ratio counts as 0, and anything above 1 is capped. For example, 1.25
            // becomes 1, so the chart never shows more than a full circle.
            CompletionRatio = GoalDto.CompletionRatio ?? 0M;
            if (CompletionRatio > 1)
            {
                CompletionRatio = 1M;
            }

            //chart
            ChartList = new List<Entry>
            {
                new Entry((float) CompletionRatio)
                {
                    Color = MpObjectiveCategoryHelper.GetColorForCategory(
                        MpObjectiveCategoryHelper.GetCategoryType(GoalDto))
                },
                new Entry((float) (1 - CompletionRatio)) {Color = SKColor.Parse("AAC3D1")}
            };

            
            // define missing text
            var missingAmount = GoalDto.MissingAmount ?? 0M;;
            // A negative missing amount is clamped to zero, so the text never shows a negative
            // remainder.
            if (missingAmount < 0)
            {
                missingAmount = 0M;
            }

            // The amount is formatted without a currency sign and the euro sign is appended after
            // the localized text.
            RemainderText =
                string.Format(MissingText, VMFormatter.ToAmountWithoutCurrencyChar(missingAmount)) + " €";

            //configurations
            var goalSettingsIncrementAmount = GoalDto.GoalSettings.IncrementAmount ?? 0M;
            DeliveryValue = VMFormatter.ToAmountFormat(goalSettingsIncrementAmount);
            DeliveryDay = GoalDto.GoalSettings.IncrementDay ?? 0;
            // A missing date becomes DateTime's default value and is shown as 01/01/0001.
            NextDelivery = GoalDto.ScheduledReinforcementDate.GetValueOrDefault();
            NextDeliveryString = NextDelivery.ToString("dd/MM/yyyy");

            // define logic for encouragement
            if (CompletionRatio >= 1.0m)
            {
                EncouragementTitlePostLogic = EncouragementSubtitleText3;
                EncouragmentSubtitlePostLogic = EncouragementSubtitleText5;
            }
            else if (CompletionRatio >= 0.66m)
            {
                EncouragementTitlePostLogic = EncouragementTitleText;
                EncouragmentSubtitlePostLogic = EncouragementSubtitleText2;
            }
            else if (CompletionRatio >= 0.33m)
            {
                EncouragementTitlePostLogic = EncouragementTitleText;
                EncouragmentSubtitlePostLogic = EncouragementSubtitleText;
            }
            else
            {
                EncouragementTitlePostLogic = EncouragementTitleText;
                EncouragmentSubtitlePostLogic = EncouragementSubtitleText4;
            }

            // Needs at least two goals in the cached list and a balance of at least 0.01. A null
            // balance or a missing list makes this false.
            ShowTransferButton = EvreTor.Instance.MyProjectGoals?.Goals?.Count > 1 && GoalDto.Balance >= MINIMUM_TRANSFER_BALANCE;
            // Reads the balance from the cached goal rather than GoalDto; an empty cache or null
            // balance hides the button.
            ShowLiquidationButton = (EvreTor.Instance.GoalCache?.Goal?.Balance ?? 0M) > 0M;

            AlertsService.HideServiceProcessing();

            // A single notification after all fields are set, so the view never renders a
            // half-updated state from this method.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Routes each service response by its type; output types other than these two are ignored.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetGoalDetailOutputData goalsOutput:
                    // Replaces the cached goal and history together, so cache readers such as
                    // ShowLiquidationButton see the newly fetched goal.
                    EvreTor.Instance.GoalCache = new GoalCache
                    {
                        Goal = goalsOutput.Goal,
                        History = goalsOutput.History
                    };

                    GoalDto = goalsOutput.Goal;
                    // Marks the detail as loaded, so the next appearance skips the fetch unless
                    // GoalDto is cleared.
                    DetailReady = true;
                    break;

                case GetGoalsOutputData gOutput:
                    // Replaces the whole shared goal list, which LoadDataAsync uses for the
                    // fallback id and the goal count.
                    EvreTor.Instance.MyProjectGoals = gOutput;
                    break;
            }


        }

        /// <summary>
        /// Each navigation method changes screen first and then logs the move from this screen to
        /// the target in analytics.
        /// </summary>
        public override void NavigateBack()
        {
            NavigationService.GoBack();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(
                AnalyticsEvents.MpObjectiveDetailedNav,
                AnalyticsEvents.MpObjectivesListNav);
        }

        public void GoToMpReinforce()
        {
            // Opens the one-off reinforcement screen and logs it as the next analytics screen.
            NavigationService.GoToMpReinforce();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(
                AnalyticsEvents.MpObjectiveDetailedNav,
                AnalyticsEvents.MpReinforceNav);
        }

        public void GoToMpTransfer()
        {
            // Reached from the transfer button, whose visibility LoadDataAsync decides.
            NavigationService.GoToMpTransfer();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(
                AnalyticsEvents.MpObjectiveDetailedNav,
                AnalyticsEvents.MpTransferNav);
        }

        public void GoToMpObjectiveLiquidationSelection()
        {
            // Reached from the liquidation button, shown only when the cached goal holds a
            // positive balance.
            NavigationService.GoToMpObjectiveLiquidationSelection();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(
                AnalyticsEvents.MpObjectiveDetailedNav,
                AnalyticsEvents.MpObjectiveLiquidationSelectionNav);
        }

        public void GoToMpConfigurations()
        {
            // Opens the screen for changing the goal's delivery settings shown here.
            NavigationService.GoToChangeParameters();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(
                AnalyticsEvents.MpObjectiveDetailedNav,
                AnalyticsEvents.MpChangeParametersNav);
        }
    }
}
