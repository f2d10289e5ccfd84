/*
 * Holds application-wide state as a lazily created singleton: session flags, per-feature caches
 * for several product flows, and card, PDF and notification data that screens share between
 * navigations. Startup goes through Init, which seeds the language files and reloads the language
 * service. When a connection is available, Init then posts device details to a version-check
 * endpoint, and the reply sets the update flag, the campaigns and the card resources. Feature
 * caches are created on read when their field is null, so clearing one means assigning null, and
 * the next read yields a fresh empty instance. Logout and the background timeout both end the
 * server session and run the same set of clear methods before navigating.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using meltania.Proxies.CAPronto;
using meltania.Proxies.MyProject;
using meltania.UI.Configuration;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Utils;
using MelraTia.Core;
using MelraTia.Core.Application.CAPronto;
using MelraTia.Core.Application.CAT;
using MelraTia.Core.Application.CMD;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Application.MyProject;
using MelraTia.Core.Application.CardWallet;
using MelraTia.Core.Application;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.Enum;
using MelraTia.Core.HttpRequests.API;
using MelraTia.Core.HttpRequests.Models.Auth;
using MelraTia.Core.Input.App2App;
using MelraTia.Core.Language;
using MelraTia.Core.Managers;
using MelraTia.Core.Models;
using MelraTia.Core.Output;
using MelraTia.Core.Output.App2App;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services;
using MelraTia.Core.Services.App2App;
using MelraTia.Core.Utils;
using Xamarin.Essentials;
using DorroVan;
using meltania.Proxies;
using MelraTia.Core.Output.DPNet;
using Newtonsoft.Json;
using System.Collections.Generic;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.App
{
    public class EvreTor
    {
        /// <summary>
        /// Backing field for the singleton; Instance creates it on first read without locking, and
        /// several methods below go through Instance rather than this, so they act on the shared
        /// object whichever object they are called on.
        /// </summary>
        private static EvreTor _instance;
        public static EvreTor Instance => _instance ?? (_instance = new EvreTor());

        /// <summary>
        /// check if application needs update
        /// </summary>
        public bool RequiresUpdate = false;

        /// <summary>
        /// Platform services assigned from outside; Init, Logout and the timeout path call them
        /// directly.
        /// </summary>
        public IAlertsService AlertsService { get; set; }
        public IVMDeviceService DeviceService { get; set; }
        public INavigationService NavigationService { set; get; }
        public IXMainThreadDispatcher MainThreadDispatcher { get; set; }
        public IAnalyticsService AnalyticsService { get; set; }
        public IAnalyticsServiceTeen AnalyticsServiceTeen { get; set; }
        public LanguageService LanguageService { get; set; }

        /// <summary>
        /// Handed to the HttpClientHandler in CreateHttpClient, so the version-check request goes
        /// through this proxy.
        /// </summary>
        public WebProxy Proxy { get; set; }

        public bool RestoreLogin { get; set; }
        public MenuItem CurrentMenuItem { get; set; }

        /// <summary>
        /// Static lists shared by all instances; Init replaces both with new empty lists on every
        /// run.
        /// </summary>
        public static System.Collections.Generic.List<string> BannerLinks { get; set; }
        public static System.Collections.Generic.List<string> BannerLinksSmall { get; set; }

        public bool Restart { get; set; }
        public string CurrentSubscription { get; set; }
        public string CurrentDeviceID { get; set; }
        public ComissoesData CurrentComissoesData { get; set; }

        public string DeepLinkUrl { get; set; }

        public string LoginLog { get; set; }
        public string RegisterLog { get; set; }
        /// <summary>
        /// Gate for the background timeout: ValidateIfShouldLogout only reports expiry while this
        /// is true, and CheckForTimeoutAndLogout sets it back to false.
        /// </summary>
        public bool IsLoggedIn { get; set; }

        public bool HasRunInit { get; set; }

        /// <summary>
        /// Reset to false by both Logout and the timeout path.
        /// </summary>
        public bool HasDashboardVM { get; set; }

        #region Alerts

        /// <summary>
        /// Saved document alert
        /// </summary>
        public System.Collections.Generic.List<Alertas> DocumentValidationAlertList { get; set; }

        #endregion

        #region Movements

        public MovementsFilterData MovementsFilter { get; set; }
        #endregion

        #region Fraulin

        public string SessionID { get; set; }
        public string UserID { get; set; }
        public string LocationID { get; set; }

        /// <summary>
        /// Drops the three session identifiers above; both Logout and the timeout path call it.
        /// </summary>
        public void ClearFraulineData()
        {
            SessionID = null;
            UserID = null;
            LocationID = null;
        }

        #endregion

        #region Notifications

        public string NotificationRegistrationHandler { get; set; }
        public bool IsNotificationRegistrationComplete { get; set; }

        #endregion

        #region PDF

        public string PDFContent { get; set; }
        public string PDFTitle { get; set; }
        public byte[] PDFByteData { get; set; }

        #endregion

        #region MyProject

        private bool _isMyProjectAvailable;
        /// <summary>
        /// Setting false also wipes all MyProject data through ClearMyProjectData before the flag
        /// changes; setting true touches nothing else.
        /// </summary>
        public bool IsMyProjectAvailable
        {
            get => _isMyProjectAvailable;
            set
            {
                if (!value)
                {
                    ClearMyProjectData();
                }

                _isMyProjectAvailable = value;
            }
        }

        /// <summary>
        /// Lazy cache pattern used throughout this class: the getter creates an empty instance when
        /// the field is null, so assigning null is how a cache is cleared, and reads never return
        /// null.
        /// </summary>
        private GoalCache _goalCache;
        public GoalCache GoalCache
        {
            get
            {
                return _goalCache ?? (_goalCache = new GoalCache());
            }
            set
            {
                _goalCache = value;
            }
        }

        private MpDocCache _mpDocCache;
        public MpDocCache MpDocCache
        {
            get
            {
                return _mpDocCache ?? (_mpDocCache = new MpDocCache());
            }
            set
            {
                _mpDocCache = value;
            }
        }

        public System.Collections.Generic.List<decimal> CurrentLiquidationBalances { get; set; }

        public string SavingsDOAccount { get; set; }
        public string SavingsAccountId { get; set; }
        public DateTime? CurrentOperationDate { get; set; }
        public decimal? CurrentLiquidationValue { get; set; }
        public bool? CurrentLiquidationCloseGoal { get; set; }
        public string CurrentGoalId { get; set; }
        public System.Collections.Generic.List<CategoryDto> MyProjectCategories { get; set; }
        public GetGoalsVisionOutputData MyProjectGoalsVision { get; set; }
        public GetGoalsOutputData MyProjectGoals { get; set; }
        public GetMyProjectInfoOutputData MyProjectInfo { get; set; }
        public ConsultaProdutosConstituirProdutoDto ProdutoConstituir { get; set; }
        public ConsultaCompletaOutputData ConsultaCompleta { get; set; }

        public bool DeleteMyProject { get; set; }
        /// <summary>
        /// Defaults to 20 and is not touched by any of the clear methods here.
        /// </summary>
        public int MaxGoals { get; set; } = 20;
        public bool SyncedMyProjectBalance { get; set; }
        public ContaSAVPorAdesaoParticularDetalhe ContaAssociadaMyProject { get; set; }

        /// <summary>
        /// Clear all my project data
        /// </summary>
        public void InvalidateMyProject()
        {
            // ClearMyProjectData runs here and again through the IsMyProjectAvailable setter on
            // the next line; the end state is the same either way.
            ClearMyProjectData();
            IsMyProjectAvailable = false;
        }

        /// <summary>
        /// Clear all my project data
        /// </summary>
        public void ClearMyProjectData()
        {
            // A full clear is the soft clear plus the category list, so categories survive
            // SoftClearMyProjectData.
            SoftClearMyProjectData();
            MyProjectCategories = null;
        }

        /// <summary>
        /// Resets per-goal and per-product state while keeping MyProjectCategories,
        /// ContaAssociadaMyProject, CurrentLiquidationBalances and MaxGoals; nulling GoalCache and
        /// MpDocCache means their next read returns fresh empty caches.
        /// </summary>
        public void SoftClearMyProjectData()
        {
            ConsultaCompleta = null;
            ProdutoConstituir = null;
            MyProjectInfo = null;
            MyProjectGoals = null;
            MyProjectGoalsVision = null;
            CurrentLiquidationValue = null;
            CurrentOperationDate = null;
            SavingsAccountId = null;
            SavingsDOAccount = null;
            GoalCache = null;
            DeleteMyProject = false;
            CurrentGoalId = null;
            // Reset to false rather than null, so HasValue stays true after a clear.
            CurrentLiquidationCloseGoal = false;
            SyncedMyProjectBalance = false;
            MpDocCache = null;
        }
        #endregion MyProject

        #region ObsaBex

        public string SelectedCapCreditAccountNumber { get; set; }
        /// <summary>
        /// Public fields rather than properties; none of the clear methods here reset them.
        /// </summary>
        public ConsultaContaDetalhe_CCO_PorAdesaoParticularOutputData SelectedCapCredit;
        public DateTime CapCreditLiquidationDate;
        public decimal CapReimburseAmount;

        #region ObsaBexData

        private CapCreditCache _capCreditCache;
        public CapCreditCache CapCreditCache
        {
            get
            {
                return _capCreditCache ?? (_capCreditCache = new CapCreditCache());
            }
            set
            {
                _capCreditCache = value;
            }
        }

        private CapLiquidationCache _capLiquidationCache;
        public CapLiquidationCache CapLiquidationCache
        {
            get
            {
                return _capLiquidationCache ?? (_capLiquidationCache = new CapLiquidationCache());
            }
            set
            {
                _capLiquidationCache = value;
            }
        }

        private CapAccountsCache _capAccounts;
        public CapAccountsCache CapAccounts
        {
            get
            {
                return _capAccounts ?? (_capAccounts = new CapAccountsCache());
            }
            set
            {
                _capAccounts = value;
            }
        }


        private CapInputInfo _capInput;
        public CapInputInfo CapInput
        {
            get
            {
                return _capInput ?? (_capInput = new CapInputInfo());
            }
            set
            {
                _capInput = value;
            }
        }


        private CapDocCache _capDocCache;
        public CapDocCache CapDocCache
        {
            get
            {
                return _capDocCache ?? (_capDocCache = new CapDocCache());
            }
            set
            {
                _capDocCache = value;
            }
        }

        private string[] _capPdfsContents;
        public string[] CapPdfsContents
        {
            get
            {
                // Created on first read as a seven-slot array; assigning null makes the next read
                // allocate a new empty one.
                return _capPdfsContents ?? (_capPdfsContents = new string[7]);
            }
            set
            {
                _capPdfsContents = value;
            }
        }

        #endregion ObsaBexData

        /// <summary>
        /// Set by SetCapCreditLimits and cleared by InvalidateObsaBex.
        /// </summary>
        public bool IsObsaBexAvailable { get; set; }
        public bool ReloadObsaBexData { get; set; }
        public int LoansCreditCount;

        /// <summary>
        /// Clear all ObsaBex data
        /// </summary>
        public void InvalidateObsaBex()
        {
            // Unlike IsMyProjectAvailable, this flag is a plain property, so the data is cleared
            // explicitly before the flag is lowered.
            ClearObsaBexData();
            IsObsaBexAvailable = false;
        }

        /// <summary>
        /// Clear all cap data
        /// </summary>
        private void ClearObsaBexData()
        {
            // Also resets the static CapSlidersHelper.CapConstants built by
            // SetCapSimDefaultValues; CapLiquidationCache and CapPdfsContents are left as they
            // are.
            CapCreditCache = null;
            CapAccounts = null;
            CapInput = null;
            CapSlidersHelper.CapConstants = null;
            CapDocCache = null;
        }

        /// <summary>
        /// Set card limits and check if cap is available
        /// </summary>
        public bool SetCapCreditLimits(ConsultaLimiteCreditoPreAprovadoOutputData data)
        {
            // No product list means no ObsaBex: the flag is lowered, and CapInput and
            // CapCreditCache are left unchanged.
            if (data == null || data.ListaProdutos == null || data.ListaProdutos.Count == 0)
            {
                Instance.IsObsaBexAvailable = false;
                return false;
            }

            // Only products whose channel equals "HMB" count toward the totals; when none match,
            // both sums stay 0 and the method returns false.
            var credits = data.ListaProdutos.FindAll(v => v.Canal.Equals("HMB"));

            decimal availableAmount = 0;
            decimal usedAmount = 0;
            bool hasCrcAuth = true;

            for (int i = 0; i < credits.Count; ++i)
            {
                // Non-positive available amounts are skipped so they cannot lower the total, while
                // used amounts are summed as given. Example: products with available 1000 and used
                // 200, and available -50 and used 0, give availableAmount 1000 and usedAmount 200.
                if (credits[i].MontanteDisponivel > 0)
                {
                    availableAmount += credits[i].MontanteDisponivel;
                }

                usedAmount += credits[i].MontanteUtilizado;
                // A single product with CRC "0" makes the authorization false for the whole set;
                // nothing in the loop switches it back to true.
                if (hasCrcAuth && credits[i].CRC == "0")
                {
                    hasCrcAuth = false;
                }
            }
            // SetCapSimDefaultValues reads this CampaignPlafond through .Value, so this method has
            // to run before that one.
            Instance.CapInput.CampaignPlafond = availableAmount;
            Instance.CapCreditCache.IsCrcAuthGiven = hasCrcAuth;
            // Available when there is either remaining plafond or an existing used balance, so a
            // fully used line (available 0, used 500) still counts.
            Instance.IsObsaBexAvailable = availableAmount > 0 || usedAmount > 0;

            return (availableAmount > 0 || usedAmount > 0);
        }

        /// <summary>
        /// Update customer Accounts
        /// </summary>
        public bool UpdateCustomerAccountsData(GetCustomerContextOutputData data)
        {
            // Returns false when there are no accounts, and CapAccounts is left untouched.
            if (data == null || data.Accounts == null || data.Accounts.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < data.Accounts.Count; ++i)
            {
                // Appends to the existing list without clearing it; nulling CapAccounts, as
                // InvalidateObsaBex does, is what starts a fresh list.
                Instance.CapAccounts.Accounts.Add(
                    new Account
                    {
                        CodigoBalcao = data.Accounts[i].Balcao,
                        Gestor = data.Accounts[i].GestorConta,
                        NrConta = data.Accounts[i].AccountNumber
                    });
            }

            // Preselects the first entry of the list, which is an account from an earlier call if
            // the list already held entries.
            Instance.CapAccounts.SelectedAccount = Instance.CapAccounts.Accounts[0];

            return true;
        }

        /// <summary>
        /// Set cap simulation values
        /// </summary>
        public void SetCapSimDefaultValues(DefaultValuesOutputData data)
        {
            // Missing defaults leave CapSlidersHelper.CapConstants as it was.
            if (data == null || data.DefaultValues == null || data.DefaultValues.Count == 0)
            {
                return;
            }

            // Rubric 1 supplies the amount bounds and rubric 2 the duration bounds used below.
            DefaultValues amountValues = data.DefaultValues.FirstOrDefault(v => v.IdRubric == 1);
            DefaultValues durationValues = data.DefaultValues.FirstOrDefault(v => v.IdRubric == 2);

            // The maximum is read from the language resources as text, with "6000" passed
            // alongside the key, and float.Parse uses the current culture, so the resource has to
            // be a number in that culture's format.
            var defaultMax = float.Parse(LanguageService["Message_default_max_value", "6000", TextResource.MESSAGE]);


            // In the QL environment the whole plafond is offered; elsewhere it is capped at the
            // resource maximum. Example: a plafond of 8000 and a resource maximum of 6000 give
            // 6000 outside QL and 8000 in QL.
            float preAmount = Environment.Type == EnvironmentType.QL ? (float)Instance.CapInput.CampaignPlafond.Value : Math.Min((float)Instance.CapInput.CampaignPlafond.Value, defaultMax);


            // TAN turns the percentage rate into a fraction (7.5 becomes 0.075), and the minimum
            // amount doubles as the default amount; MaxMonthly and MinMonthly are filled in after
            // this object is assigned.
            CapSlidersHelper.CapConstants = new CapConstants
            {
                TAN = (float)data.Rate / 100,
                MaxTotalAmount = preAmount,
                MaxDuration = (int)durationValues.MaxValue,
                MinTotalAmount = (int)amountValues.MinValue,
                MinDuration = (int)durationValues.MinValue,
                DefaultTotalAmount = (int)amountValues.MinValue,
                DefaultDuration = (int)durationValues.DefaultValue
            };

            // Highest monthly payment: the largest allowed amount over the shortest duration.
            var result = CapSlidersHelper.GetValuesForSliders(new CapSlidersParameters
            {
                ActiveSlider = SliderType.Duration,
                TotalAmount = preAmount,
                Duration = (int)durationValues.MinValue
            });
            var maxMonthly = result.Monthly;

            // Lowest monthly payment: the smallest amount over the longest duration; together the
            // two results bound the monthly slider.
            result = CapSlidersHelper.GetValuesForSliders(new CapSlidersParameters
            {
                ActiveSlider = SliderType.Duration,
                TotalAmount = (int)amountValues.MinValue,
                Duration = (int)durationValues.MaxValue
            });
            var minMonthly = result.Monthly;

            CapSlidersHelper.CapConstants.MaxMonthly = maxMonthly;
            CapSlidersHelper.CapConstants.MinMonthly = minMonthly;
        }

        public ConsultaContas_CCO_PorAdesaoParticularOutputData IdentifyObsaBexCredits(ConsultaContas_CCO_PorAdesaoParticularOutputData contasCCOOutputData)
        {
            List<ContaCCOPorAdesaoParticularDetalhe> accounts = new List<ContaCCOPorAdesaoParticularDetalhe>();

            // A null input is returned as null.
            if (contasCCOOutputData == null)
            {
                return contasCCOOutputData;
            }

            if (contasCCOOutputData.Contas != null)
            {
                foreach (ContaCCOPorAdesaoParticularDetalhe account in contasCCOOutputData.Contas)
                {
                    // Keeps only accounts whose Destino equals "1800"; a null Destino compares as
                    // not equal through the null-conditional.
                    if (account.Destino?.Equals("1800") == true)
                    {
                        accounts.Add(account);
                    }
                }
            }

            // Replaces Contas on the caller's object, which is also the object returned, so a null
            // Contas becomes an empty list.
            contasCCOOutputData.Contas = accounts;

            return contasCCOOutputData;
        }

        #endregion ObsaBex

        #region CMD
        private CmdAccountCreationCache _cmdCache;
        public CmdAccountCreationCache CmdCache
        {
            get =>
                _cmdCache ?? (_cmdCache = new CmdAccountCreationCache());
            set =>
                _cmdCache = value;
        }


        private CmdPCRCache _cmdPCRCache;
        public CmdPCRCache CmdPCRCache
        {
            get =>
                _cmdPCRCache ?? (_cmdPCRCache = new CmdPCRCache());
            set =>
                _cmdPCRCache = value;
        }

        private CmdVCRCache _cmdVCRCache;
        public CmdVCRCache CmdVCRCache
        {
            get =>
                _cmdVCRCache ?? (_cmdVCRCache = new CmdVCRCache());
            set =>
                _cmdVCRCache = value;
        }

        public void CmdClearAccountCreationCache() => CmdCache = null;
        /// <summary>
        /// The PCR and VCR clears also reset CRCGDocData and InputPin from the Common region, so
        /// ending either flow wipes the PIN and document data that the other flows also use.
        /// </summary>
        public void CmdClearPCRCacheData()
        {
            CmdPCRCache = null;
            CRCGDocData = null;
            InputPin = string.Empty;
        }
        public void CmdClearVCRCacheData()
        {
            CmdVCRCache = null;
            CRCGDocData = null;
            InputPin = string.Empty;
        }
        #endregion CMD


        #region DPNet

        private DPNetCache _dpNetCache;
        public DPNetCache DpNetCache
        {
            get
            {
                return _dpNetCache ?? (_dpNetCache = new DPNetCache());
            }
            set
            {
                _dpNetCache = value;
            }
        }

        private DpNetDocCache _dpNetDocCache;
        public DpNetDocCache DpNetDocCache
        {
            get
            {
                return _dpNetDocCache ?? (_dpNetDocCache = new DpNetDocCache());
            }
            set
            {
                _dpNetDocCache = value;
            }
        }



        /// <summary>
        /// Nulling both fields makes the next reads return fresh empty caches.
        /// </summary>
        public void InvalidateDPNetCache()
        {
            DpNetCache = null;
            DpNetDocCache = null;
        }

        /// <summary>
        /// Resets only the liquidation inputs and keeps the rest of DpNetCache; reading DpNetCache
        /// here creates a cache if none exists.
        /// </summary>
        public void InvalidateDPNetLiquidationCache()
        {
            DpNetCache.PartialLiquidationAmount = -1;
            DpNetCache.IsTotalLiquidation = false;
            DpNetDocCache = null;
        }

        #endregion DPNet

        #region CAT

        private CatSubscriptionProcessCache _catCache;
        public CatSubscriptionProcessCache CatCache
        {
            get =>
                _catCache ?? (_catCache = new CatSubscriptionProcessCache());
            set =>
                _catCache = value;
        }
        public void CatClearAccountCreationCache() => CatCache = null;

        #endregion cat

        #region Common

        /// <summary>
        /// Shared by the CMD and card wallet flows, whose clear methods all reset it.
        /// </summary>
        public string InputPin { get; set; }
        public GeneralConditionsDocData CRCGDocData { get; set; }

        #endregion Common


        #region CardWallet

        public List<CwCardStatusCache> CwCardStatusCacheList { get; set; }
        public CartaoRequestData PhysicalCardsData { get; set; }
        public CartaoRequestData VirtualCardsData { get; set; }
        public ConsultaCartoesWalletOutputData CardsWalletData { get; set; }
        public List<ConsultaCartoesOutputCartao> CwValidWalletCardList { get; set; }


        /// <summary>
        /// Public entry point that forwards to ClearCardsData.
        /// </summary>
        public void InvalidateCardsCacheData()
        {
            ClearCardsData();
        }
        private void ClearCardsData()
        {
            // InputPin is set to null here, while the CMD clears set it to string.Empty;
            // string.IsNullOrEmpty covers both states.
            InputPin = null;
            CwCardStatusCacheList = null;
            PhysicalCardsData = null;
            VirtualCardsData = null;
            CardsWalletData = null;
            CwValidWalletCardList = null;
        }

        #endregion CardWallet


        #region ValmeLix

        public ValmeLixNotificationData ValmeLixNotificationData { get; set; }
        public bool HasInitBelraTor { get; set; }
        public string ValmeLixPin { get; set; }
        public string ValmeLixPublicKey { get; set; }
        public string ValmeLixPrivateKey { get; set; }

        public void ClearValmeLixData()
        {
            // The keys and the PIN become empty strings rather than null, and
            // ValmeLixNotificationData is kept.
            HasInitBelraTor = false;
            ValmeLixPin = string.Empty;
            ValmeLixPublicKey = string.Empty;
            ValmeLixPrivateKey = string.Empty;
        }
        #endregion ValmeLix

        public async Task LoadLanguageFiles()
        {

            // When the vault holds no subscription, both language files are rewritten from the
            // bundled resources even if they exist, so an install with no subscription starts from
            // the packaged texts; with a subscription, only missing files are restored.
            bool hasSubscription = await Vault.HasSubscriptionsAsync();

            bool hasPtLanguage = await LocalFolder.Exists(LanguageManager.ptPTID + LanguageManager.LangFileExt);
            bool hasEnLanguage = await LocalFolder.Exists(LanguageManager.enGBID + LanguageManager.LangFileExt);

            if (!hasPtLanguage || !hasSubscription)
            {
                await LocalFolder.Save(LanguageManager.ptPTID + LanguageManager.LangFileExt, LanguageManager.ReadResourceFile(LanguageManager.ptPTID));
            }
            if (!hasEnLanguage || !hasSubscription)
            {
                await LocalFolder.Save(LanguageManager.enGBID + LanguageManager.LangFileExt, LanguageManager.ReadResourceFile(LanguageManager.enGBID));
            }
        }

        public async Task Init()
        {
            try
            {
                Restart = false;

                await LoadLanguageFiles();
                // The service is fetched before UpdateLanguages and again after it, so the
                // instance kept is built from the language files as they stand after the update.
                LanguageService = await LanguageService.GetLanguageServiceAsync();

                await LanguageManager.Current.UpdateLanguages();

                LanguageService = await LanguageService.GetLanguageServiceAsync();

                BannerLinks = new System.Collections.Generic.List<string>();
                BannerLinksSmall = new System.Collections.Generic.List<string>();

                await ContentController.Instance.CreateCardsBaseFolder();

                #region PEDIDO CHECAR VERSÃO
                // The version check runs only with a connection; offline, RequiresUpdate, the
                // campaigns and the card resources keep their previous values.
                if (DeviceService.ConnectionAvailable())
                {

                    // This check has its own try, so a failure here is reported as a content error
                    // while the language setup above still stands.
                    try
                    {
                        string osName = DeviceService.Platform();
                        string osVersion = DeviceService.OperatingSystemVersion();
                        string deviceName = DeviceService.DeviceName();
                        string appVersion = DeviceService.AppVersion();
                        // Also fills CurrentSubscription and CurrentDeviceID as a side effect; an
                        // empty string is sent when the vault read fails.
                        string subscriptionId = await GetSubscriptionsAsync();
                        string language = LanguageService.LanguageID;

                        var message = new AlriTo.Core.Data.ClientRequestMessage(osName, osVersion, deviceName, appVersion, "Login", subscriptionId, language, AlriTo.Core.Data.AppTypologyEnum.Particulares);

                        var stringPayload = Newtonsoft.Json.JsonConvert.SerializeObject(message);
                        string response = await PostAsync(Environment.GetCheckVersionUrl(), new System.Net.Http.StringContent(stringPayload, System.Text.Encoding.UTF8, "application/json"));
                        var responseData = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseMessage>(response);

                        // An Error status carries the message stored in UpdateAlert; any other
                        // status leaves both fields untouched, and the campaign and card parts are
                        // processed in both cases.
                        if (responseData?.ResponseStatus is AlriTo.Core.Data.ResponseStatusEnum.Error)
                        {
                            UpdateAlert = responseData.Message;
                            RequiresUpdate = true;
                        }
                        InitCampaignDetails(responseData.Resources.Campanhas);
                        // Content is updated from CampaignManager after InitCampaignDetails, so
                        // when the reply has no campaigns, the previously stored ones are updated.
                        await ContentController.Instance.UpdateContent(CampaignManager.Current.Campanhas);

                        InitCardInformationDetails(responseData.Resources.Cards);
                    }
                    catch (System.Exception e)
                    {
                        Instance.AnalyticsService.ReportError(e, AnalyticsEvents.UpdateContentError + " " + e.Message);
                    }
                }
                #endregion PEDIDO CHECAR VERSÃO

            }
            catch (Exception e)
            {
                // Failures before the version check, such as language loading, end here and skip
                // the rest of Init.
                Instance.AnalyticsService.ReportError(e, AnalyticsEvents.LanguageLoadError + " " + e.Message);
            }
        }


        private async Task<string> GetSubscriptionsAsync()
        {
            var subscriptionId = string.Empty;

            try
            {
                subscriptionId = await Vault.GetLastSubscriptionAsync();

                CurrentSubscription = subscriptionId;
                CurrentDeviceID = await Vault.GetLastDeviceIdAsync();
            }
            catch (Exception e)
            {
                // If the subscription read fails, an empty id is returned and CurrentSubscription
                // keeps its old value; if only the device-id read fails, the subscription has
                // already been stored and is returned.
                AnalyticsService.ReportError(e, AnalyticsEvents.GetLastSubscriptionError);
            }

            return subscriptionId;
        }

        /// <summary>
        /// Posts with a 25-second timeout and returns the body text whatever the HTTP status; null
        /// means the post failed or there was no content, and exceptions are reported rather than
        /// thrown.
        /// </summary>
        private async Task<string> PostAsync(string endpoint, HttpContent body)
        {
            using (var httpClient = CreateHttpClient())
            {
                try
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(25);
                    var httpResponse = await httpClient.PostAsync(endpoint, body);
                    if (httpResponse.Content == null)
                    {
                        return null;
                    }

                    var responseString = await httpResponse.Content.ReadAsStringAsync();

                    return responseString;
                }
                catch (Exception e)
                {
                    Instance.AnalyticsService.ReportError(e, AnalyticsEvents.HttpCallCheckVersionError);
                }
            }

            return null;
        }

        /// <summary>
        /// A new handler and client are built per call and disposed by the using block in
        /// PostAsync; the base address comes from the version-check base URL and the proxy from the
        /// Proxy property.
        /// </summary>
        private HttpClient CreateHttpClient()
        {
            HttpClientHandler handler = new HttpClientHandler
            {
                Proxy = Proxy
            };

            HttpClient httpClient = new HttpClient(handler)
            {
                BaseAddress = new System.Uri(Environment.GetCheckVersionBaseUrl()),
            };
            return httpClient;
        }

        public void InitCampaignDetails(Campanha[] campanhas)
        {
            // A null array leaves the stored campaigns unchanged.
            if (campanhas == null)
            {
                return;
            }

            // Image paths are set on every campaign before the array becomes the current one.
            for (int i = 0; i < campanhas.Length; ++i)
            {
                campanhas[i].SetImageFilesPath();
            }

            CampaignManager.Current.Campanhas = campanhas;
        }

        public void InitCardInformationDetails(System.Collections.Generic.List<Card> cards)
        {
            if (cards == null)
            {
                return;
            }

            // The dictionary is rebuilt from scratch on each non-null call, so cards from earlier
            // replies are dropped.
            CardManager.Instance.CardResources = new Dictionary<string, List<Card>>();

            // Groups cards by Key and skips repeats found by List.Contains. Example: A (key x),
            // then B (key x), then A again gives x → [A, B].
            foreach (Card card in cards)
            {
                if (!CardManager.Instance.CardResources.ContainsKey(card.Key))
                {
                    CardManager.Instance.CardResources.Add(card.Key, new List<Card>());
                }
                if (!CardManager.Instance.CardResources[card.Key].Contains(card))
                {
                    CardManager.Instance.CardResources[card.Key].Add(card);
                }
            }
        }

        /// <summary>
        /// Startup navigation here only opens the splash screen; Init is not called from this
        /// method.
        /// </summary>
        public void FinishLaunching()
        {
            NavigationService.GoToSplashScreen();
        }

        public void EnterBackground()
        {
        }

        public void Resign()
        {
        }

        /// <summary>
        /// async void, so callers cannot await it; the session-end call completes before local data
        /// is cleared and navigation runs.
        /// </summary>
        public async void Logout()
        {
            await ServiceManager.Current.Invoke<EndSession>();
            InvalidateMyProject();
            InvalidateCardsCacheData();
            ClearFraulineData();
            HasDashboardVM = false;
            ClearValmeLixData();
            NavigationService.LogOut();
        }


        #region FinishLaunching methods

        public readonly TimeSpan PhotoCacheDuration = TimeSpan.FromHours(4);
        public bool IsFromChallenge { get; set; } = false;
        public bool IsLimitTransferDay { get; set; } = false;
        public bool IsOnImmediateTransferSwitch { get; set; } = false;
        public bool IsOnBlockCardSwitch { get; set; } = false;
        public string UpdateAlert = string.Empty;
        public Dictionary<AppOperationId, string> UnavailableOperations = new Dictionary<AppOperationId, string>();
        public bool IsFinishedLaunching { get; set; } = false;
        public void OnAppFinishedLaunching()
        {
        }

        #endregion FinishLaunching methods

        #region Timeout

        /// <summary>
        /// Five minutes in the background is the limit before a returning, logged-in user is logged
        /// out.
        /// </summary>
        private readonly TimeSpan MaxSessionDuration = TimeSpan.FromMinutes(5);

        private DateTime _utcEnteredBackground = DateTime.MinValue;

        /// <summary>
        /// The timestamp is kept both in memory and in Preferences, so OnEnterForeground can read
        /// it back after the process was recreated.
        /// </summary>
        public void OnEnterBackground()
        {
            _shouldCheckTimeOut = true;
            _utcEnteredBackground = DateTime.UtcNow;
            Preferences.Set(TimeEnteredBackgroundKey, _utcEnteredBackground);
        }

        public void OnEnterForeground()
        {
            // MinValue in memory means this instance never saw OnEnterBackground, so the persisted
            // value is used instead.
            if (_utcEnteredBackground == DateTime.MinValue)
            {
                _utcEnteredBackground = Preferences.Get(TimeEnteredBackgroundKey, DateTime.MinValue);
            }

            // With no known background time, or a pending deep link, the timeout check is skipped.
            if (_utcEnteredBackground == DateTime.MinValue || !string.IsNullOrEmpty(DeepLinkUrl))
            {
                return;
            }

            CheckForTimeoutAndLogout(true);
        }

        public const string TimeEnteredBackgroundKey = "TIME_ENTERED_BACKGROUND";
        /// <summary>
        /// Set only by OnEnterBackground and cleared on every validation, so each background period
        /// is checked at most once; a newly created instance starts with it false.
        /// </summary>
        private bool _shouldCheckTimeOut;

        private bool ValidateIfShouldLogout()
        {
            // Example: entering the background at 10:00 UTC gives a limit of 10:05; returning at
            // 10:06 while logged in, after OnEnterBackground, yields true, and returning at 10:04
            // yields false.
            DateTime validSessionLimit_Utc = _utcEnteredBackground.Add(MaxSessionDuration);
            bool timeout = !(DateTime.UtcNow <= validSessionLimit_Utc) && IsLoggedIn && _shouldCheckTimeOut;
            _shouldCheckTimeOut = false;
            return timeout;
        }

        /// <summary>
        /// Returns true when the session is still valid and nothing is done; returns false after a
        /// logout.
        /// </summary>
        public bool CheckForTimeoutAndLogout(bool navigateToAds)
        {
            if (!ValidateIfShouldLogout())
            {
                return true;
            }

            _shouldCheckTimeOut = false;
            // Ending the session and showing the expiry alert run on the thread pool without being
            // awaited, and exceptions there are swallowed; the local clean-up below does not wait
            // for them.
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    await ServiceManager.Current.Invoke<EndSession>();
                    AlertsService.ShowAlert(String.Empty, LanguageService["Message_Label_ca_session_expired", "!A sua sessão expirou!", TextResource.MESSAGE], 
                        LanguageService["Controls_Label_btnNeutral", String.Empty, TextResource.CONTROLS], null, true);
                }
                catch (Exception ) {}
            });

            // Same clearing steps as Logout plus IsLoggedIn, so the session counts as ended before
            // the server call finishes.
            IsLoggedIn = false;
            InvalidateMyProject();
            InvalidateCardsCacheData();
            ClearFraulineData();
            HasDashboardVM = false;
            ClearValmeLixData();

            // The user is sent through NavigationService.LogOut only when navigateToAds is true;
            // OnEnterForeground always passes true.
            if (navigateToAds)
            {
                NavigationService.LogOut();
            }

            return false;
        }

        #endregion

        #region App2App

        /// <summary>
        /// A new list of three fixed host names is built on each read, so changes to a returned
        /// list are not kept.
        /// </summary>
        public List<string> AllowedHosts => new List<string>
        {
            "psd2-dev.example",
            "oba-ql.bank.example",
            "oba.bank.example"
        };

        public string A2APSD2RequestURL { get; set; }

        public async Task<string> GetA2AURL()
        {
            // The username is the CurrentSubscription set during Init, while the PIN is read from
            // the vault for the last stored subscription.
            var username = CurrentSubscription;
            var subscriptionId = await Vault.GetLastSubscriptionAsync();
            var pin = await Vault.GetPinAsync(subscriptionId);
            AnalyticsService.ServiceCalled(AnalyticsEvents.A2AAuthentication, string.Empty);

            var authResult = await A2AAuthService.Invoke(username, pin);

            // A missing or failed authentication returns null without trying the encryption step.
            if (authResult == null || !authResult.IsOk)
            {
                return null;
            }

            AnalyticsService.ServiceCalled(AnalyticsEvents.A2AEncryption, string.Empty);
            var input = new EncryptJWTInputData
            {
                Jwt = authResult.Data.AccessToken
            };

            var outputData = await ServiceManager.Current.Invoke<EncryptJWT>(input) as EncryptJWTOutputData;

            // Both the IV and the encrypted token must be present; otherwise null is returned.
            if (string.IsNullOrEmpty(outputData?.InitializationVector) || string.IsNullOrEmpty(outputData.JwtEncrypted))
            {
                return null;
            }

            var origin = "ca";
            // Both values are URL-encoded because they go into query parameters.
            var iv = HttpUtility.UrlEncode(outputData.InitializationVector);
            var jwt = HttpUtility.UrlEncode(outputData.JwtEncrypted);

            // The parameters are appended with '&', so A2APSD2RequestURL is expected to already
            // hold a URL with a query string; the extended URL is stored back and returned.
            A2APSD2RequestURL = Instance.A2APSD2RequestURL + $"&o={origin}&j={jwt}&v={iv}";
            return A2APSD2RequestURL;
        }

        #endregion
    }
}
