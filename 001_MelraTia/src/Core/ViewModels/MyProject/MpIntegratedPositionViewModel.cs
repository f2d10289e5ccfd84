/*
 * Drives the integrated savings view. On load it starts the goals-vision request and the full
 * account consult together, and rebuilds the chart menu from the vision's categories. Both
 * responses are stored on EvreTor by CallWebServiceSucceed, so later loads skip their requests
 * while the cached values stand. ViewWillAppear restarts the loads only when no vision is cached
 * or the cached one is flagged for a chart refresh. The navigation actions wait for a pending full
 * consult before leaving the screen.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Charts;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies.MyProject;
using Environment = AlriTo.Core.Utils.Environment;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpIntegratedPositionViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpIntegratedPositionNav;

        public string IntegratedPositionTitle => LanguageService["Message_Label_mp_vision_title", "!VISÃO INTEGRADA DA POUPANÇA!", TextResource.MESSAGE].ToUpper();

        public string DistributionText => LanguageService["Message_Label_mp_vision_message1", "!Distribuição por categorias!", TextResource.MESSAGE];

        public string CurrencyDisclaimer => LanguageService["Message_Label_mp_vision_message2", "!Valores em Euros!", TextResource.MESSAGE];

        public string ButtonText => LanguageService["Controls_Buton_mp_viewgoals", "!VER OBJECTIVOS!", TextResource.CONTROLS].ToUpper();

        public string ObjectiveListText => LanguageService["Controls_Buton_mp_viewgoals", "!Ver objectivos!", TextResource.CONTROLS];

        public string LiquidateText => LanguageService["Controls_Buton_mp_settlesavings", "!Liquidar poupança!", TextResource.CONTROLS];

        public string MenuCenterText => LanguageService["Message_Label_mp_goals_accumulated", "!Poupança acumulada!", TextResource.MESSAGE];

        public string SyncInfoTitle => LanguageService["Message_Label_mp_general_information", "!Informação!", TextResource.MESSAGE];

        public string SyncInfoContent => LanguageService["Message_Label_mp_sync_info_content", "!Tem novo saldo disponível no objectivo \"Outros\". Por favor verifique!", TextResource.MESSAGE];

        /// <summary>
        /// Set only by SetupIntegratedPositionAsync, in the zero-balance or no-categories cases;
        /// otherwise it keeps its previous value.
        /// </summary>
        public string ZeroObjectivesText { get; set; }

        /// <summary>
        /// Formatted amount text; both this and ZeroObjectivesText are plain auto-properties that
        /// do not go through SetProperty.
        /// </summary>
        public string TotalBalance { get; set; }

        private List<ChartMenuItem> _chartMenuItems;
        public List<ChartMenuItem> ChartMenuItems
        {
            get => _chartMenuItems;
            // Goes through SetProperty, unlike the two auto-properties above, so setting the list
            // is reported to bindings.
            set => SetProperty(ref _chartMenuItems, value);
        }

        public MpIntegratedPositionViewModel()
        {
            Title = LanguageService["Message_Label_mp_general_maintitle", "!Exemplo Poupança My Project!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Kept so ViewWillAppear can avoid starting overlapping loads and the navigation methods
        /// can await the consult.
        /// </summary>
        private Task _loadDataTask;
        private Task _loadConsultaCompletaTask;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Both loads start without being awaited, so they run concurrently.
            _loadDataTask = SetupIntegratedPositionAsync();
            _loadConsultaCompletaTask = LoadConsultaCompletaAsync();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpintegratedposition");
            base.ViewWillAppear();

            // A cached vision with no refresh flag means nothing is reloaded on this appearance.
            if (EvreTor.Instance.MyProjectGoalsVision != null &&
                !EvreTor.Instance.MyProjectGoalsVision.ShouldRefreshChart)
            {
                return;
            }

            if (EvreTor.Instance.MyProjectGoalsVision != null)
            {
                // The flag is cleared before the loads start, so the next appearance skips
                // reloading unless it is set again; because the vision is still cached,
                // SetupIntegratedPositionAsync then rebuilds from it without a new request.
                EvreTor.Instance.MyProjectGoalsVision.ShouldRefreshChart = false;
            }

            // A new load starts only after the previous one has finished.
            if (_loadDataTask == null || _loadDataTask.IsCompleted)
            {
                _loadDataTask = SetupIntegratedPositionAsync();
            }

            if (_loadConsultaCompletaTask == null || _loadConsultaCompletaTask.IsCompleted)
            {
                _loadConsultaCompletaTask = LoadConsultaCompletaAsync();
            }
        }

        public async Task SetupIntegratedPositionAsync()
        {
            // A null vision, either never loaded or cleared for a refresh, triggers the request.
            // EvreTor.Instance.MyProjectGoalsVision is then filled by CallWebServiceSucceed.
            if (EvreTor.Instance.MyProjectGoalsVision == null)
            {
                ServiceCalled = "GetGoalsVision";
                await CallWebService(
                    () =>
                        ServiceManager.Current.Invoke<GetGoalsVision>(
                            new GetGoalsVisionInputData()));
            }

            var mpGoalsVision = EvreTor.Instance.MyProjectGoalsVision;
            // If the request failed or stored nothing, a placeholder with one Others category at
            // balance 0 is used so the chart can still be built.
            if (mpGoalsVision == null)
            {
                mpGoalsVision = new GetGoalsVisionOutputData
                {
                    Categories = new List<CategoryVisionDto>
                    {
                        new CategoryVisionDto
                        {
                            Balance = 0,
                            Type = CategoryType.Others
                        }
                    }
                };
            }

            // A null TotalBalance becomes 0 through GetValueOrDefault before formatting.
            TotalBalance = mpGoalsVision.TotalBalance.GetValueOrDefault().ToAmountWithoutCurrencyChar();

            // The comparison with 0 is lifted over the nullable balance: for the placeholder,
            // TotalBalance is null, so it is false and the else branch runs; with one category, no
            // text is set there either.
            if (mpGoalsVision?.Categories?.Count > 0 && mpGoalsVision.TotalBalance == 0)
            {
                ZeroObjectivesText = LanguageService["Message_Label_mp_vision_no_objectives",
                    "!Não tem objectivos com saldo!",
                    TextResource.MESSAGE];
            }
            else
            {
                // Reached for a vision with a null or empty category list.
                if (mpGoalsVision == null || mpGoalsVision.Categories == null || mpGoalsVision.Categories.Count == 0)
                {
                    ZeroObjectivesText = LanguageService["Message_Label_mp_message_savings3",
                        "!Poupança sem objectivos criados!",
                        TextResource.MESSAGE];
                }
            }

            // The menu items are rebuilt on every run from the current categories, including the
            // placeholder's.
            ChartMenuItems = MpObjectiveCategoryHelper.GetMenuItems(mpGoalsVision.Categories);
        }

        /// <summary>
        /// Requests only when no consult is cached and a savings account id is present; otherwise
        /// it completes at once and stores nothing.
        /// </summary>
        private async Task LoadConsultaCompletaAsync()
        {
            if (EvreTor.Instance.ConsultaCompleta == null)
            {
                if (!string.IsNullOrEmpty(EvreTor.Instance.SavingsAccountId))
                {
                    var input = new ConsultaCompletaInputData
                    {
                        NrConta = EvreTor.Instance.SavingsAccountId
                    };

                    ServiceCalled = "ConsultaCompleta";
                    await CallWebService(
                        () =>
                            ServiceManager.Current.Invoke<ConsultaCompleta>(input), false);
                }
            }
        }

        /// <summary>
        /// Back always goes to the dashboard.
        /// </summary>
        public override void NavigateBack()
        {
            NavigationService.GoToDashboard();
        }

        /// <summary>
        /// Uses _loadConsultaCompletaTask without a null check, so ViewDidLoad must have run first;
        /// the indicator appears only while the consult is still pending.
        /// </summary>
        public async void GoToGoals()
        {
            if (!_loadConsultaCompletaTask.IsCompleted)
            {
                EvreTor.Instance.AlertsService.ShowServiceProcessing("");
                await _loadConsultaCompletaTask;
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }

            NavigationService.GoToMpObjectivesList();
            
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpIntegratedPositionNav, AnalyticsEvents.MpObjectivesListNav);
        }

        public async void GoToMpAccountLiquidationSelection()
        {
            if (!_loadConsultaCompletaTask.IsCompleted)
            {
                EvreTor.Instance.AlertsService.ShowServiceProcessing("");
                await _loadConsultaCompletaTask;
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }

            // Clears any goal left in the cache so the liquidation selection screen finds none
            // set.
            if (EvreTor.Instance.GoalCache != null)
            {
                EvreTor.Instance.GoalCache.Goal = null;
            }
            NavigationService.GoToMpAccountLiquidationSelection();
            
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpIntegratedPositionNav, AnalyticsEvents.MpAccountLiquidationSelectionNav);
        }

        /// <summary>
        /// Stores the vision and the consult on EvreTor for later screens and reloads; PDF results
        /// are accepted and dropped.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetGoalsVisionOutputData visionOutput:
                    EvreTor.Instance.MyProjectGoalsVision = visionOutput;
                    break;
                case ConsultaCompletaOutputData completaOutput:
                    EvreTor.Instance.ConsultaCompleta = completaOutput;
                    break;
                case GetNewPdfV3OutputData _:
                    break;
            }
        }

        
    }
}
