/*
 * Backs the final confirmation screen shown after a savings goal is created. The constructor and
 * `ViewDidLoad` fill summary fields from singleton state (the accounts, reinforcement amount and
 * product terms). `ViewDidLoad` also starts loading the savings account's full details in the
 * background. On each appearance it clears the cached goal data and reloads the goals overview.
 * Service results are stored on the singleton in `CallWebServiceSucceed`. Leaving for the
 * objectives list waits for the background load first, and the document buttons decode cached
 * Base64 PDFs before opening a viewer.
 */
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;
using System.Threading.Tasks;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Input.MyProject;
using AlriTo.Core.Data;
using DorroVan;
using MelraTia.Core.Enum;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpConclusionViewModel : MyProjectBaseViewModel
    {
        #region Properties

        public override string AnalyticsScreenName => AnalyticsEvents.MpConclusionNav;

        #region Labels

        public string SummaryTitle
        {
            get => LanguageService["Message_Label_mp_confirmation_title", "!Confirmação!", TextResource.MESSAGE];
        }

        public string SummaryDisclaimer
        {
            get => LanguageService["Message_Label_mp_confirmation_message1", "!Toda a documentação estará disponível para consulta na pasta de documentos do Online.!", TextResource.MESSAGE];
        }

        public string SummaryAccount
        {
            get => LanguageService["Message_Label_mp_summary_account", "!Conta DO associada!", TextResource.MESSAGE];
        }

        public string SummaryDuration
        {
            get => LanguageService["Message_Label_mp_summary_term", "!Prazo!", TextResource.MESSAGE];
        }

        public string SummaryInitialAmount
        {
            get => LanguageService["Message_Label_mp_summary_amount", "!Montante de constituição!", TextResource.MESSAGE];
        }

        public string SummaryInterest
        {
            get => LanguageService["Message_Label_mp_summary_rate", "!Taxa de juro!", TextResource.MESSAGE];
        }

        public string SummaryAutoRenew
        {
            get => LanguageService["Message_Label_mp_summary_renovation", "!Renovação automática!", TextResource.MESSAGE];
        }

        public string SummaryInterestPayment
        {
            get => LanguageService["Message_Label_mp_summary_interest", "!Pagamento de juros!", TextResource.MESSAGE];
        }

        public string SummaryConstitutionDate
        {
            get => LanguageService["Message_Label_mp_summary_startdate", "!Data de constituição!", TextResource.MESSAGE];
        }

        public string SummaryRenewalDate
        {
            get => LanguageService["Message_Label_mp_summary_enddate", "!Data de vencimento!", TextResource.MESSAGE];
        }

        public string SummaryObjectiveAccount
        {
            get => LanguageService["Message_Label_mp_confirmation_savings", "!Conta Northwind Poupança My Project!", TextResource.MESSAGE];
        }

        public string SummaryButtonText
        {
            get => LanguageService["Controls_Buton_mp_viewgoal", "!VER OBJECTIVO!", TextResource.CONTROLS].ToUpper();
        }

        public string FINButtonText
        {
            get => LanguageService["Message_Label_mp_onboard_docs1", "!Ficha de Informação Normalizada!", TextResource.MESSAGE];
        }

        public string CGButtonText
        {
            get => LanguageService["Message_Label_mp_onboard_docs2", "!Condições Gerais!", TextResource.MESSAGE];
        }

        public string FIDButtonText
        {
            get => LanguageService["Message_Label_mp_onboard_docs3", "!Ficha de Informação ao Depositante!", TextResource.MESSAGE];
        }

        #endregion

        public string SavingsAccount { get; set; }

        public string AssociatedAccount { get; set; }

        public string Duration { get; set; }

        public string InitialAmount { get; set; }

        public string AutoRenew { get; set; }

        public string Interest { get; set; }

        public string InterestPayment { get; set; }

        public string ConstitutionDate { get; set; }

        public string RenewalDate { get; set; }

        public string InterestPaymentString => LanguageService["Message_Label_mp_interest_text", "!Crédito dos juros na conta poupança!", TextResource.MESSAGE];

        public string AffirmativeText => LanguageService["Controls_Label_btnPositive", "!Sim!", TextResource.CONTROLS];

        public string NegativeText => LanguageService["Controls_Label_btnNegative", "!Não!", TextResource.CONTROLS];

        #endregion

        /// <summary>
        /// Holds the in-flight or finished background load so navigation can wait for it. It is
        /// null until `ViewDidLoad` or `ViewWillAppear` assigns it.
        /// </summary>
        private Task _loadConsultaCompletaTask; 

        /// <summary>
        /// Initializes a new instance of the <see cref="MpConclusionViewModel"/> class.
        /// </summary>
        public MpConclusionViewModel()
        {
            SavingsAccount = EvreTor.Instance.SavingsAccountId;
            AssociatedAccount = EvreTor.Instance.SavingsDOAccount;
            // The constructor reads `GoalCache` before `ViewWillAppear` sets it to null, so this
            // screen must be constructed while the cache is still populated.
            InitialAmount = DorroVan.VMFormatter.ToAmountFormat(EvreTor.Instance.GoalCache.ReinforcementAmount);
            AutoRenew = AffirmativeText;
            InterestPayment = InterestPaymentString;
            // Shows today's device date, formatted day first.
            ConstitutionDate = DateTime.Today.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// `async void` with no await inside. The background load is started here and its task is
        /// kept in the field rather than awaited.
        /// </summary>
        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            var produtoConstituir = EvreTor.Instance.ProdutoConstituir;
            if (produtoConstituir != null)
            {
                // Formats the rate with up to two decimals and drops trailing zeros: a rate of 2.5
                // shows "2.5%" and 3 shows "3%".
                Interest = $"{produtoConstituir.Taxa:0.##}%";
                RenewalDate = produtoConstituir.DataVencimento.ToString("dd/MM/yyyy");
                Duration = produtoConstituir.DescricaoPrazo;
            }

            // Warm up cache.
            _loadConsultaCompletaTask = LoadConsultaCompletaAsync();

            // Raised after the product fields are set. The background load continues
            // independently.
            RaiseAllPropertiesChanged();
        }

        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpconclusion");
            // Clearing these shared entries means later screens see no cached goal data. It also
            // means the vision check below is always true, so the overview is fetched again on
            // every appearance.
            EvreTor.Instance.MyProjectGoalsVision = null;
            EvreTor.Instance.GoalCache = null;
            EvreTor.Instance.MyProjectGoals = null;
            
            AlertsService.HideServiceProcessing();

            if (EvreTor.Instance.MyProjectGoalsVision == null)
            { // Warmup vision.
                ServiceCalled = "GetGoalsVision";
                // The extra `true` argument is passed only on this call, not on the consulta call.
                await CallWebService(() => ServiceManager.Current.Invoke<GetGoalsVision>(new GetGoalsVisionInputData()), true);
            }

            // Starts a new load only if none exists or the previous one has finished. A
            // still-running load is reused rather than duplicated.
            if(_loadConsultaCompletaTask == null || _loadConsultaCompletaTask.IsCompleted)
            {
                _loadConsultaCompletaTask = LoadConsultaCompletaAsync();
            }
        }

        /// <summary>
        /// Routes each output by its runtime type into the singleton. Outputs of any other type are
        /// ignored.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetGoalsVisionOutputData goalVision:
                    {
                        EvreTor.Instance.MyProjectGoalsVision = goalVision;
                        break;
                    }

                case ConsultaCompletaOutputData consultaCompleta:
                    {
                        EvreTor.Instance.ConsultaCompleta = consultaCompleta;
                        break;
                    }

                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing once `ConsultaCompleta` is cached or when there is no savings account ID.
        /// Repeated calls after a successful load are therefore cheap.
        /// </summary>
        private async Task LoadConsultaCompletaAsync()
        {
            if (EvreTor.Instance.ConsultaCompleta == null
                    && !String.IsNullOrEmpty(EvreTor.Instance.SavingsAccountId))
            {
                var input = new ConsultaCompletaInputData
                {
                    NrConta = EvreTor.Instance.SavingsAccountId,
                };

                ServiceCalled = "ConsultaCompleta";
                await CallWebService(() => ServiceManager.Current.Invoke<ConsultaCompleta>(input));
            }
        }

        /// <summary>
        /// Dismisses the view controller and takes the user back to the objectives list.
        /// </summary>
        public async Task GoToMpObjectivesList()
        {
            // The cache might not be loaded yet.
            if(!_loadConsultaCompletaTask.IsCompleted)
            {
                EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);
                await _loadConsultaCompletaTask;
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }

            NavigationService.GoToMpObjectivesList();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpConclusionNav, AnalyticsEvents.MpObjectivesListNav);
        }

        public void GoToDocument(MpCoDocType type)
        {
            // The analytics event is logged before the switch, for every document type.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpConclusionNav, AnalyticsEvents.MpObjectivesListNav);

            // A type outside these three cases logs analytics but changes no state and does not
            // navigate.
            switch (type)
            {
                case MpCoDocType.FIN:
                    // `Convert.FromBase64String` throws if the cached string is null or not valid
                    // Base64, so `MpDocCache` must hold the documents before this is called. The
                    // bytes and title are placed on the singleton for the viewer screen to read.
                    EvreTor.Instance.PDFByteData = Convert.FromBase64String(EvreTor.Instance.MpDocCache.FINPdf);
                    EvreTor.Instance.PDFTitle = FINButtonText;
                    NavigationService.GoToDocMpCoFIN();
                    break;
                case MpCoDocType.CG:
                    EvreTor.Instance.PDFByteData = Convert.FromBase64String(EvreTor.Instance.MpDocCache.CGPdf);
                    EvreTor.Instance.PDFTitle = CGButtonText;
                    NavigationService.GoToDocMpCoCG();
                    break;
                case MpCoDocType.FID:
                    EvreTor.Instance.PDFByteData = Convert.FromBase64String(EvreTor.Instance.MpDocCache.FIDPdf);
                    EvreTor.Instance.PDFTitle = FIDButtonText;
                    NavigationService.GoToDocMpCoFID();
                    break;
            }
        }
    }
}
