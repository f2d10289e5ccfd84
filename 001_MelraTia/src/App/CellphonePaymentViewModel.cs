/*
 * Drives a top-up and communications payment form in which choosing an operator, and then
 * sometimes a product or a fixed amount, rebuilds the rows of DataList.List below the operator
 * selector. Each selector hands its items to the shared VMMultipleSelectionManager when tapped.
 * CompleteDataList, run from ViewWillAppear, reads the manager's SelectedItem to decide which rows
 * to rebuild and then clears it. GetInputData gathers the visible rows into a
 * CarregamentoTelemovelData, which BuildErrorMessage, ValidateFields and
 * ValidateFieldsForButtonStyle check at different strictness. FillWithData replays a saved
 * operation into the rows and, when that operation is pre-authenticated, locks them with
 * BlockInput.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.Core;
using MelraTia.Core.Utils;
using meltania.Proxies;
using DorroVan;
using MelraTia.ViewModels;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.App
{
	public class CellphonePaymentViewModel : BaseTransactionViewModel
	{
        /// <summary>
        /// Raised by RefreshAccountSelector after FillWithData has changed the selected account
        /// number, so listeners can redraw the account picker.
        /// </summary>
        public event EventHandler RefreshAccountSelectorEvent;

        #region Entity & Parameter Mappings

        /// <summary>
        /// Each operator gets a group of values. ENTIDADE_* is the first and CODIGO_PARAMETRO_* the
        /// second argument of the CellphonePaymentData entries built in
        /// BuildEntityIdCellphoneOperatorsDictionary. Several ENTITY_* values appear both as the
        /// third argument there and as product EntityId values matched in the
        /// Build*ProductListEntries switches.
        /// </summary>
        public const string ENTIDADE_TMN = "10091";
        public const string ENTITY_TMN = "010";
        public const string ENTITY_ESCOLADIGITAL = "013";
        public const string CODIGO_PARAMETRO_TMN = "";
        /// <summary>
        /// Only the TMN dictionary entry passes this as its last argument; every other entry passes
        /// REFERENCIA_ADICIONAL_DEFAULT there.
        /// </summary>
        public const string REFERENCIA_ADICIONAL_REFERENCIA_ESPECIAL_TMN = "1";

        public const string ENTIDADE_VODAFONE = "10074";
        public const string ENTITY_VODAFONE = "060";
        public const string CODIGO_PARAMETRO_VODAFONE = "";

        public const string ENTIDADE_OPTIMUS = "10061";
        /// <summary>
        /// The NOS dictionary entry uses this parameter code. ENTITY_TAG, ENTITY_TUDO, ENTITY_LIVRE
        /// and ENTITY_KANGURU below are not dictionary arguments: they are product EntityId values,
        /// each selecting its own FrequentType in BuildOptimusNOSProductListEntries.
        /// </summary>
        public const string CODIGO_PARAMETRO_OPTIMUS_08 = "08";
        public const string ENTITY_TAG = "002";
        public const string ENTITY_TUDO = "003";
        public const string ENTITY_LIVRE = "005";
        public const string ENTITY_KANGURU = "006";

        public const string ENTIDADE_UZO = "10099";
        public const string ENTITY_UZO = "035";
        public const string REFERENCE_DEFAULT_UZO = "";
        public const string CODIGO_PARAMETRO_UZO = "";

        /// <summary>
        /// REFERENCE_DEFAULT is the fourth argument of every dictionary entry except UZO, which
        /// passes REFERENCE_DEFAULT_UZO instead.
        /// </summary>
        public const string REFERENCE_DEFAULT = "0";
        public const string REFERENCIA_ESPECIAL_DEFAULT = "";
        public const string REFERENCIA_ADICIONAL_DEFAULT = "";

        public const string ENTIDADE_LYCA = "10003";
        public const string ENTITY_LYCA = "203";
        /// <summary>
        /// ENTITY_LYCA_GT is matched only as a Lyca product EntityId, where it selects the LycaGT
        /// FrequentType.
        /// </summary>
        public const string ENTITY_LYCA_GT = "204";
        public const string CODIGO_PARAMETRO_LYCA = "08";

        public const string ENTIDADE_MOCHE = "10064";
        public const string ENTITY_MOCHE = "205";
        public const string CODIGO_PARAMETRO_MOCHE = "08";

        public const string ENTIDADE_WTF = "10058";
        /// <summary>
        /// ENTITY_WTF and ENTITY_PT hold the same value, so code that must tell these two apart has
        /// to test the operator rather than this value.
        /// </summary>
        public const string ENTITY_WTF = "001";
        public const string CODIGO_PARAMETRO_WTF = "08";

        public const string ENTIDADE_PT = "10084";
        public const string ENTITY_PT = "001";
        public const string CODIGO_PARAMETRO_PT = "08";

        /// <summary>
        /// These PT product EntityIds decide the reference shape. ENTITY_MEO_CARD and
        /// ENTITY_HELLO_CARD use the 11-digit reference row and the special-reference path in
        /// GetInputData and the validators. ENTITY_HELLO_PHONE uses the phone-number row.
        /// </summary>
        public const string ENTITY_MEO_CARD = "200";
        public const string ENTITY_HELLO_CARD = "201";
        public const string ENTITY_HELLO_PHONE = "202";

        /// <summary>
        /// Unlike its neighbours, this is a static field, not a const. The 01, 02 and 03 codes
        /// below are paired with the fixed amounts 15, 22.50 and 45 in BuildSapoAmountList.
        /// </summary>
        public static string ENTIDADE_SAPO_ADSL = "10082";
        public const string ENTITY_SAPO_ADSL = "025";
        public const string CODIGO_PARAMETRO_SAPO_ADSL = "00";
        public const string CODIGO_PARAMETRO_SAPOADSL_15 = "01";
        public const string CODIGO_PARAMETRO_SAPOADSL_2250 = "02";
        public const string CODIGO_PARAMETRO_SAPOADSL_45 = "03";

        /// <summary>
        /// The NETPAC parameter codes below are attached to the fixed amounts offered by
        /// BuildNetpacAmountList. Codes 01 to 03 apply when the reference's second digit is 2, 04
        /// and 05 when it is 8, and 06 to 08 when it is 9. Codes 09 and 10 apply for any other
        /// character.
        /// </summary>
        public const string ENTIDADE_NETPAC = "10089";
        public const string ENTITY_NETPAC = "015";
        public const string CODIGO_PARAMETRO_NETPAC = "00";
        public const string CODIGO_PARAMETRO_NETPAC2_2494 = "01";
        public const string CODIGO_PARAMETRO_NETPAC2_5 = "02";
        public const string CODIGO_PARAMETRO_NETPAC2_4988 = "03";
        public const string CODIGO_PARAMETRO_NETPAC8_2943 = "04";
        public const string CODIGO_PARAMETRO_NETPAC8_7931 = "05";
        public const string CODIGO_PARAMETRO_NETPAC9_10 = "06";
        public const string CODIGO_PARAMETRO_NETPAC9_30 = "07";
        public const string CODIGO_PARAMETRO_NETPAC9_50 = "08";
        public const string CODIGO_PARAMETRO_NETPACDEFAULT_5 = "09";
        public const string CODIGO_PARAMETRO_NETPACDEFAULT_2494 = "10";
        #endregion

        #region View Setup

        /// <summary>
        /// Help text for the chosen operator, set at the start of
        /// BuildCellphoneOperatorListEntries. Only TMN, Vodafone, UZO and NOS receive a message,
        /// and ShowHelp does nothing while the text is null or empty.
        /// </summary>
        public string _helpText;

        public override string AnalyticsScreenName { get; } = AnalyticsEvents.CellphonePaymentNav;

        /// <summary>
        /// Rebuilt on every ViewWillAppear from a fresh balance request, then inserted just below
        /// the account selector.
        /// </summary>
        public VMListEntrySubtitleInline AvailableBalanceListEntry { get; set; }

        /// <summary>
        /// Static, so every instance shares one map, and each constructor call replaces it with a
        /// newly built one.
        /// </summary>
        public static Dictionary<CellphoneOperators, CellphonePaymentData> CellphoneOperatorsDictionary { get; set; }
        /// <summary>
        /// The operator option currently laid out. BuildCellphoneOperatorListEntries sets it, and
        /// CompleteDataList compares the new pick against it so that re-picking the same operator
        /// does not rebuild the form.
        /// </summary>
        private CellphoneOperatorOption SelectedOperatorOption { get; set; }
        /// <summary>
        /// Needs SelectedOperatorOption to be set, which happens only once
        /// BuildCellphoneOperatorListEntries has run at least once.
        /// </summary>
        private CellphoneOperators SelectedOperator { get { return SelectedOperatorOption.CellphoneOperator; } }

        public CAListEntryGenericSelector ListEntryOperatorSelector { get; set; }

        public VMListEntryTextInput ListEntryEmailNotification { get; set; }
        public VMListEntryTextInput ListEntryTaxPayerNumber { get; set; }

        public VMListEntrySwitch ListEntryTaxPayerNumberSwitch { get; set; }
        public VMListEntrySwitch ListEntryEmailNotificationSwitch { get; set; }
        public VMListEntryDetail ListEntryPaymentData { get; set; }
        public VMListEntryTextInput ListEntryReference { get; set; }
        public VMListEntryTextInput ListEntry11Reference { get; set; }
        public VMListEntryTextInput ListEntryPhoneNumber { get; set; }
        /// <summary>
        /// EntityId of the chosen product. ResetMinMaxAmountEntry appends it to resource keys so
        /// that per-product limits can be looked up again. BuildCellphoneOperatorListEntries clears
        /// it when the operator changes.
        /// </summary>
        private string CurrProductName { get; set; }

        /// <summary>
        /// These product and amount selectors are built lazily by their Build* methods.
        /// BuildCellphoneOperatorListEntries sets most of them back to null so that a new operator
        /// gets freshly built instances.
        /// </summary>
        public CAListEntryGenericSelector ListEntryTMNMeoProductSelector { get; set; }
        public CAListEntryGenericSelector ListEntryOptimusNOSProductSelector { get; set; }
        public CAListEntryGenericSelector ListEntryPTProductSelector { get; set; }
        public CAListEntryGenericSelector ListEntryLycaProductSelector { get; set; }
        public CAListEntryGenericSelector ListEntrySapoPaymentSelector { get; set; }
        public CAListEntryGenericSelector ListEntryNetpacPaymentSelector { get; set; }

        /// <summary>
        /// Disclaimer row showing the allowed amount range. AddUpdateMinMaxAmountDetailListEntry
        /// and SetMinMaxAmountEntry reuse it and move it to the end of the list.
        /// </summary>
        public VMListEntryDetail MinMaxAmountListEntry { get; set; }

        /// <summary>
        /// Product EntityId chosen in the PT or TMN product list. GetInputData uses it as entityId
        /// for PT, and the validators compare it with ENTITY_HELLO_CARD and ENTITY_MEO_CARD.
        /// RemoveOptionalListEntries clears it.
        /// </summary>
        public string SelectedPTEntityID = "";
        #endregion

        #region Preemptive Authentication

        /// <summary>
        /// Reference of a saved pre-authenticated operation. GetInputData copies it into its output
        /// only while IsPreAuthenticated is true.
        /// </summary>
        protected string PreAuthenticatedReferenceNumber { get; set; }
        /// <summary>
        /// True while BlockInput has locked the form for a pre-authenticated operation;
        /// UnBlockInput sets it back to false.
        /// </summary>
        public bool IsPreAuthenticated { get; set; }

        #endregion

        #region functions
        /// <summary>
        /// Passes the top-up transaction type to the base class, then builds the static operator
        /// map. The form rows themselves are created later, by ViewDidLoad through CreateDataList.
        /// </summary>
        public CellphonePaymentViewModel() : base(Core.ViewModels.Base.TransactionType.CarregamentoTelemovel)
        {
            IsPreAuthenticated = false;
            Title = LanguageService["Menu_Title_PagamentoComunicacoes", "!Pagamento de Comunicações!", TextResource.MENUS];
            BuildEntityIdCellphoneOperatorsDictionary();
        }

        /// <summary>
        /// Each operator or product branch sets this to tag the saved operation type. It keeps its
        /// previous value when a branch has no matching case.
        /// </summary>
        public override PreProcessedOperationType FrequentType { get; protected set; }

        /// <summary>
        /// Maps each operator to a CellphonePaymentData built from the constants above. The
        /// arguments are passed in this order: ENTIDADE, CODIGO_PARAMETRO, ENTITY, reference
        /// default, special-reference default and additional-reference default. The NOS entry
        /// passes an empty string in the ENTITY position.
        /// </summary>
        void BuildEntityIdCellphoneOperatorsDictionary()
        {
            CellphoneOperatorsDictionary = new Dictionary<CellphoneOperators, CellphonePaymentData>
            {
                {CellphoneOperators.TMN, new CellphonePaymentData(ENTIDADE_TMN, CODIGO_PARAMETRO_TMN, ENTITY_TMN, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_REFERENCIA_ESPECIAL_TMN)},
                {CellphoneOperators.Vodafone, new CellphonePaymentData(ENTIDADE_VODAFONE, CODIGO_PARAMETRO_VODAFONE, ENTITY_VODAFONE, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.NOS, new CellphonePaymentData(ENTIDADE_OPTIMUS, CODIGO_PARAMETRO_OPTIMUS_08, string.Empty, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.UZO, new CellphonePaymentData(ENTIDADE_UZO, CODIGO_PARAMETRO_UZO, ENTITY_UZO, REFERENCE_DEFAULT_UZO, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.Moche, new CellphonePaymentData(ENTIDADE_MOCHE, CODIGO_PARAMETRO_MOCHE, ENTITY_MOCHE, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.Lyca, new CellphonePaymentData(ENTIDADE_LYCA, CODIGO_PARAMETRO_LYCA, ENTITY_LYCA, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.WTF, new CellphonePaymentData(ENTIDADE_WTF, CODIGO_PARAMETRO_WTF, ENTITY_WTF, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.PT, new CellphonePaymentData(ENTIDADE_PT, CODIGO_PARAMETRO_PT, ENTITY_PT, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.SapoADSL, new CellphonePaymentData(ENTIDADE_SAPO_ADSL, CODIGO_PARAMETRO_SAPO_ADSL, ENTITY_SAPO_ADSL, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)},
                {CellphoneOperators.NetPac, new CellphonePaymentData(ENTIDADE_NETPAC, CODIGO_PARAMETRO_NETPAC, ENTITY_NETPAC, REFERENCE_DEFAULT, REFERENCIA_ESPECIAL_DEFAULT, REFERENCIA_ADICIONAL_DEFAULT)}
            };

        }

        public override void ViewDidLoad()
        {
            CreateDataList();
            base.ViewDidLoad();
        }

        /// <summary>
        /// Lays out the fixed head of the form: the account selector, the payment-data detail row
        /// and the operator selector, which starts on a NotChosen placeholder option. Everything
        /// below the operator selector is added later by BuildCellphoneOperatorListEntries and the
        /// product builders.
        /// </summary>
        public override void CreateDataList()
        {
			// Runs before base.CreateDataList so that optional rows from an earlier build leave
			// the list. RemoveListEntry returns quietly when DataList or its list is still null on
			// a first build.
			RemoveOptionalListEntries();

			base.CreateDataList();

            ListEntryAccountSelector = new CAListEntryAccountSelector();
            DataList.List.Add(ListEntryAccountSelector);

            ListEntryPaymentData = new VMListEntryDetail(LanguageService["Controls_Label_lblDadosPagamento", string.Empty, TextResource.CONTROLS]);
            DataList.List.Add(ListEntryPaymentData);

            // Build Main Operator List
            var labelString = LanguageService["Controls_Label_lblServico", "!Serviço!", TextResource.CONTROLS];
            var placeholderString = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            // The placeholder option carries CellphoneOperators.NotChosen, which BuildErrorMessage
            // treats as no service chosen.
            var defaultOption = new CellphoneOperatorOption(LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS], CellphoneOperators.NotChosen);

            ListEntryOperatorSelector = new CAListEntryGenericSelector(labelString, defaultOption, placeholderString);
            
            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetMEO", "MEO", TextResource.MENUS], CellphoneOperators.TMN));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetVodafone", string.Empty, TextResource.MENUS], CellphoneOperators.Vodafone));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetOptimus", string.Empty, TextResource.MENUS], CellphoneOperators.NOS));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetUZO", string.Empty, TextResource.MENUS], CellphoneOperators.UZO));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetMoche", "!MOCHE!", TextResource.MENUS], CellphoneOperators.Moche));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetLyca", "!LYCA MOBILE!", TextResource.MENUS], CellphoneOperators.Lyca));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetWTF", "!WTF!", TextResource.MENUS], CellphoneOperators.WTF));
            
            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetPT", "!PT Comunicações!", TextResource.MENUS], CellphoneOperators.PT));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetSapoADSL", "!Sapo ADSL!", TextResource.MENUS], CellphoneOperators.SapoADSL));

            ListEntryOperatorSelector.Items.Add(new CellphoneOperatorOption(LanguageService["Menu_Title_CarregamentoTelemovelInternetNetpac", "!Netpac!", TextResource.MENUS], CellphoneOperators.NetPac));



            // Tapping the selector hands its items to the shared selection manager. The user's
            // pick then comes back through VMMultipleSelectionManager.SelectedItem in
            // CompleteDataList.
            ListEntryOperatorSelector.SelectedComponentEvent += () =>
           {
               VMMultipleSelectionManager.Items = ListEntryOperatorSelector.Items;
           };

            DataList.List.Add(ListEntryOperatorSelector);

            UpdateView();

        }

        /// <summary>
        /// Runs each time the screen shows. It refreshes the analytics location and the account
        /// selector, rebuilds the balance row, and replays any pending data or beneficiary. It then
        /// applies the pick made in a selection screen through CompleteDataList.
        /// </summary>
        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("communicationtopups");

            if (ListEntryAccountSelector != null)
            {
                ListEntryAccountSelector.UpdateComponent();
            }

            // The method is async void, so every step after this await runs after ViewWillAppear
            // has already returned to its caller.
            SaldoData CurrentSelectedAccountBalanceData = await BalanceManager.GetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber);

            // The old balance row is taken out first so that repeated appearances never show two
            // balance rows.
            if (DataList.List.Contains(AvailableBalanceListEntry))
            {
                AvailableBalanceListEntry.SubtitleLabel.TextColor = VMColor.CAMainDarkGreen;
                DataList.List.Remove(AvailableBalanceListEntry);
            }

            // A failed balance request gives null, and the balance row is then left out.
            if (CurrentSelectedAccountBalanceData != null)
            {
                var availableBalance = LanguageService["Controls_Label_lblSaldoAutorizado", string.Empty, TextResource.CONTROLS];
                AvailableBalanceListEntry = new VMListEntrySubtitleInline(availableBalance, VMFormatter.ToAmountFormat(CurrentSelectedAccountBalanceData.authorizedBalance));
                AvailableBalanceListEntry.SubtitleLabel.TextColor = VMColor.CAMainDarkGreen;

                // Placed directly below the account selector rather than appended, so it stays
                // next to the account it describes.
                VMDataListUtils.InsertBelow(DataList.List, AvailableBalanceListEntry, ListEntryAccountSelector);
            }

            // DataToFill and BeneficiaryToFill are base-class values; each is replayed only when
            // it is set.
            if (DataToFill != null)
            {
				FillWithData(DataToFill);
			}

			if (BeneficiaryToFill != null)
			{
				FillWithBeneficiary(BeneficiaryToFill);
			}

            // When no operator is selected yet, or AccountsManager.SelectedAccount.Selected is
            // true, the flag is cleared and the view is only refreshed. CompleteDataList is
            // skipped, so the rows below the operator stay as they are.
            if (ListEntryOperatorSelector.SelectedItem == null || AccountsManager.SelectedAccount.Selected)
            {
				AccountsManager.SelectedAccount.Selected = false;
                UpdateView();
                return;
            }

            CompleteDataList();
        }
	
        /// <summary>
        /// Dispatches on the runtime type of the shared selection. A CellphoneOperatorOption
        /// rebuilds the operator rows, a ProductOption rebuilds the rows for its product kind, and
        /// a PaymentOption goes to the Sapo or Netpac builders. The selection is cleared at the end
        /// so the same pick is not applied again on the next ViewWillAppear.
        /// </summary>
        void CompleteDataList()
        {
            var selectedItem = VMMultipleSelectionManager.SelectedItem;
            // Nothing was picked since the last call, so the form is left untouched.
            if (selectedItem == null)
                return;

            var selectedType = selectedItem.GetType();
            // Re-picking the operator already laid out is ignored, which keeps the values typed
            // below it.
            if (selectedType == typeof(CellphoneOperatorOption) && !selectedItem.Equals(SelectedOperatorOption))
            {
                BuildCellphoneOperatorListEntries();
            }
            else if (selectedType == typeof(ProductOption))
            {
                // Product options carry their own kind, so one ProductOption type serves four
                // different selectors.
                switch (((ProductOption)selectedItem).ProductOptionType)
                {
                    case ProductOptionType.OptimusNOS:
                        BuildOptimusNOSProductListEntries();
                        break;
                    case ProductOptionType.Lyca:
                        BuildLycaProductListEntries();
                        break;
                    case ProductOptionType.PT:
                        BuildPTProductListEntries();
                        break;
                    case ProductOptionType.MEO:
                        BuildTMNMeoProductListEntries();
                        break;
                    default:
                        break;
                }
            }
            else if (selectedType == typeof(PaymentOption))
            {
                if (((PaymentOption)selectedItem).PaymentOptionType.Equals(PaymentOptionType.Sapo))
                {
                    BuildSapoProductListEntries();
                }
                else if (((PaymentOption)selectedItem).PaymentOptionType.Equals(PaymentOptionType.Netpac))
                {
                    BuildNetpacProductListEntries();
                }
            }

            UpdateView();
            // Clearing the shared selection marks the pick as handled.
            VMMultipleSelectionManager.SelectedItem = null;
        }

        #endregion

        #region Build Product List
        /// <summary>
        /// Resets everything tied to the previous operator and lays out the rows for the operator
        /// now in the shared selection. Most lazily built selectors and switches are set to null so
        /// they are recreated, and the typed values of reused inputs are blanked. A
        /// pre-authenticated state is undone, and the per-operator Add* method then appends the new
        /// rows.
        /// </summary>
        void BuildCellphoneOperatorListEntries()
        {
            ListEntryPTProductSelector = null;
            ListEntryOptimusNOSProductSelector = null;
            ListEntryEmailNotificationSwitch = null;
            ListEntryTaxPayerNumberSwitch = null;
            ListEntrySapoPaymentSelector = null;
            ListEntryNetpacPaymentSelector = null;
            ListEntryTMNMeoProductSelector = null;

            // Drops every row below the operator selector before any new row is added, so the Add*
            // methods can simply append.
            RemoveBelowOperator();

            // Taken from the shared manager rather than from ListEntryOperatorSelector, because
            // CompleteDataList calls this only when the shared selection is a new
            // CellphoneOperatorOption.
            SelectedOperatorOption = VMMultipleSelectionManager.SelectedItem as CellphoneOperatorOption;

            // Switching operators abandons a pre-authenticated operation: its reference is
            // dropped, locked inputs are enabled again and the limits are reread.
            if (IsPreAuthenticated)
            {
                PreAuthenticatedReferenceNumber = null;
                UnBlockInput();
                ResetMinMaxAmountEntry();
            }
            // The range row is removed and its field set to null, so the next limits call creates
            // a new row.
            if (DataList.List.Contains(MinMaxAmountListEntry))
            {
                DataList.List.Remove(MinMaxAmountListEntry);
            }
            MinMaxAmountListEntry = null;
            CurrProductName = string.Empty;
            
            // These inputs can be reused by the next operator's rows, so their typed values are
            // blanked rather than carried into the new layout.
            if (ListEntry11Reference != null)
            {
                ListEntry11Reference.InputTextField.InputValue = string.Empty;
            }
            if (ListEntryReference != null)
            {
                ListEntryReference.InputTextField.InputValue = string.Empty;
            }
            // Unlike the other inputs, the reference row is discarded, so AddListEntryReference
            // creates a new one with no leftover event handlers.
            ListEntryReference = null;
            if (ListEntryPhoneNumber != null)
            {
                ListEntryPhoneNumber.InputTextField.InputValue = string.Empty;
            }
            if (AmountListEntry != null)
            {
                AmountListEntry.InputTextField.InputValue = string.Empty;
            }
            if (ListEntryTaxPayerNumber != null)
            {
                ListEntryTaxPayerNumber.InputTextField.InputValue = string.Empty;
            }
            if (ListEntryEmailNotification != null)
            {
                ListEntryEmailNotification.InputTextField.InputValue = string.Empty;
            }

			// Only four operators set help text; the others leave it empty, which hides the help
			// icon below.
			_helpText = string.Empty;
			switch (SelectedOperator)
            {
                case CellphoneOperators.TMN:
                    _helpText = LanguageService["Ecra_Message_DisclaimerCarregamentoTelemovelTMN", string.Empty, TextResource.MESSAGE];
                    AddTMN();
                    break;
                case CellphoneOperators.Vodafone:
                    _helpText = LanguageService["Ecra_Message_DisclaimerCarregamentoTelemovelVodafone", string.Empty, TextResource.MESSAGE];
                    AddVodafone();
                    break;
                case CellphoneOperators.UZO:
                    _helpText = LanguageService["Ecra_Message_DisclaimerCarregamentoTelemovelUZO", string.Empty, TextResource.MESSAGE];
                    AddUZO();
                    break;
                case CellphoneOperators.NOS:
                    _helpText = LanguageService["Ecra_Message_DisclaimerCarregamentoTelemovelOptimus", string.Empty, TextResource.MESSAGE];
                    AddOptimus();
                    break;
                case CellphoneOperators.Lyca:
                    AddLyca();
                    break;
                case CellphoneOperators.WTF:
                    AddWTF();
                    break;
                case CellphoneOperators.Moche:
                    AddMoche();
                    break;
                case CellphoneOperators.PT:
                    AddPT();
                    break;
                case CellphoneOperators.SapoADSL:
                    AddSapoADSL();
                    break;
                case CellphoneOperators.NetPac:
                    AddNetpac();
                    break;
                // NotChosen, or any value without its own case, leaves nothing below the operator
                // selector.
                default:
                    RemoveBelowOperator();
                    break;
            }

            // The old icon state is compared with the new one before assigning, because that
            // comparison decides whether the menu bar is told to refresh.
            bool visibilityChanged = this.HelpIconVisible != !string.IsNullOrWhiteSpace(_helpText);
            this.HelpIconVisible = !string.IsNullOrWhiteSpace(_helpText);
            if (visibilityChanged)
            {
                // The menu bar is only refreshed when the help icon visibility
                //  changes from the last time this function was run
                this.MenuBarUpdated();
            }
            // The set of rows has changed, and with it the checks in ValidateFieldsForButtonStyle,
            // so the confirm button is restyled.
            UpdateConfirmButtonStyle();
            
        }

        /// <summary>
        /// Builds the SAPO ADSL fixed-amount selector once, and moves it to the end of the list on
        /// every call. Its three PaymentOption items pair the amounts 15, 22.50 and 45 with
        /// parameter codes 01, 02 and 03. GetAmountInputData later reads the amount from the chosen
        /// option.
        /// </summary>
        void BuildSapoAmountList()
        {
            if (ListEntrySapoPaymentSelector == null)
            {
                var placeholderString = LanguageService["Controls_Label_lblMontantePlaceholder", "!0,00 €!", TextResource.CONTROLS];
                // The selector is created only while the operator selector holds a real
                // CellphoneOperatorOption; otherwise it stays null.
                if (ListEntryOperatorSelector.SelectedItem is CellphoneOperatorOption cellphoneOperatorOption)
                {
                    var defaultOption = new PaymentOption(LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS], string.Empty, 0, PaymentOptionType.Sapo);
                    ListEntrySapoPaymentSelector = new CAListEntryGenericSelector(LanguageService["Controls_Label_lblMontante", "!Montante!", TextResource.CONTROLS], defaultOption, placeholderString);
                    ListEntrySapoPaymentSelector.Items.Add(new PaymentOption(LanguageService["15.00", "!15.00 €!", TextResource.VALORES_CARREGAMENTO_SAPOADSL], CODIGO_PARAMETRO_SAPOADSL_15, 15, PaymentOptionType.Sapo));
                    ListEntrySapoPaymentSelector.Items.Add(new PaymentOption(LanguageService["22.50", "!22.50 €!", TextResource.VALORES_CARREGAMENTO_SAPOADSL], CODIGO_PARAMETRO_SAPOADSL_2250, 22.50, PaymentOptionType.Sapo));
                    ListEntrySapoPaymentSelector.Items.Add(new PaymentOption(LanguageService["45.00", "!45.00 €!", TextResource.VALORES_CARREGAMENTO_SAPOADSL], CODIGO_PARAMETRO_SAPOADSL_45, 45, PaymentOptionType.Sapo));
                }

                // Handlers are attached only on the call that created the selector. The
                // remove-then-add pair keeps a single confirm-button handler even if this code
                // runs again on the same instance.
                if (ListEntrySapoPaymentSelector != null)
                {
                    ListEntrySapoPaymentSelector.SelectedComponentEvent += () =>
                   {
                       VMMultipleSelectionManager.Items = ListEntrySapoPaymentSelector.Items;
                   };
                    ListEntrySapoPaymentSelector.UpdateComponentEvent -= CallConfirmButtonUpdateOnTextChanged;
                    ListEntrySapoPaymentSelector.UpdateComponentEvent += CallConfirmButtonUpdateOnTextChanged;
                }
            }
            
            // Removing before adding moves an existing selector to the end instead of listing it
            // twice.
            if (DataList.List.Contains(ListEntrySapoPaymentSelector))
            {
                DataList.List.Remove(ListEntrySapoPaymentSelector);
            }
            DataList.List.Add(ListEntrySapoPaymentSelector);
        }

        /// <summary>
        /// Rebuilds the Netpac amount selector from scratch, with options that depend on the second
        /// character of the reference. A 2 offers 24.94, 5 and 49.88; an 8 offers 29.43 and 79.31;
        /// a 9 offers 10, 30 and 50. Any other value gives 5 and 24.94. The new selector goes
        /// directly below the reference row.
        /// </summary>
        void BuildNetpacAmountList()
        {
            // The old selector is removed and forgotten first. If the reference turns out too
            // short, the method returns with no amount selector at all.
            if (DataList.List.Contains(ListEntryNetpacPaymentSelector))
            {
                DataList.List.Remove(ListEntryNetpacPaymentSelector);
            }
            
            ListEntryNetpacPaymentSelector = null;

            int chosenReference;
            try
            {
                // Reads the second character of the typed reference. A reference shorter than two
                // characters throws, the exception is caught, and the method ends. A non-digit
                // character yields -1 from GetNumericValue and falls to the default set.
                chosenReference = (int)char.GetNumericValue(ListEntryReference.InputTextField.Text[1]);
            }
            catch (Exception)
            {
                return;
            }
            var labelString = LanguageService["Controls_ValoresCarregamentoNetpac_SpinnerPrompt", "!Montante!", TextResource.CONTROLS];
            var defaultOption = new PaymentOption(LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS], string.Empty, 0, PaymentOptionType.Netpac);
            var placeholderString = LanguageService["Controls_Label_lblMontantePlaceholder", "!0,00 €!", TextResource.CONTROLS];
            ListEntryNetpacPaymentSelector = new CAListEntryGenericSelector(labelString, defaultOption, placeholderString);

            switch (chosenReference)
            {
                case 2:
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["24.94", "!24,94 €!", TextResource.VALORES_CARREGAMENTO_NETPAC2], CODIGO_PARAMETRO_NETPAC2_2494, 24.94, PaymentOptionType.Netpac));
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["5.00", "!5,00 €!", TextResource.VALORES_CARREGAMENTO_NETPAC2], CODIGO_PARAMETRO_NETPAC2_5, 5, PaymentOptionType.Netpac));
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["49.88", "!49,88 €!", TextResource.VALORES_CARREGAMENTO_NETPAC2], CODIGO_PARAMETRO_NETPAC2_4988, 49.88, PaymentOptionType.Netpac));
                    break;
                case 8:
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["29.43", "!29,43 €!", TextResource.VALORES_CARREGAMENTO_NETPAC8], CODIGO_PARAMETRO_NETPAC8_2943, 29.43, PaymentOptionType.Netpac));
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["79.31", "!79,31 €!", TextResource.VALORES_CARREGAMENTO_NETPAC8], CODIGO_PARAMETRO_NETPAC8_7931, 79.31, PaymentOptionType.Netpac));
                    break;
                case 9:
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["10.00", "!10,00 €!", TextResource.VALORES_CARREGAMENTO_NETPAC9], CODIGO_PARAMETRO_NETPAC9_10, 10, PaymentOptionType.Netpac));
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["30.00", "!30,00 €!", TextResource.VALORES_CARREGAMENTO_NETPAC9], CODIGO_PARAMETRO_NETPAC9_30, 30, PaymentOptionType.Netpac));
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["50.00", "!50,00 €!", TextResource.VALORES_CARREGAMENTO_NETPAC9], CODIGO_PARAMETRO_NETPAC9_50, 50, PaymentOptionType.Netpac));
                    break;
                default:
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["5.00", "!5,00 €!", TextResource.VALORES_CARREGAMENTO_NETPACDEFAULT], CODIGO_PARAMETRO_NETPACDEFAULT_5, 5, PaymentOptionType.Netpac));
                    ListEntryNetpacPaymentSelector.Items.Add(new PaymentOption(LanguageService["24.94", "!24,94 €!", TextResource.VALORES_CARREGAMENTO_NETPACDEFAULT], CODIGO_PARAMETRO_NETPACDEFAULT_2494, 24.94, PaymentOptionType.Netpac));
                    break;
            }

            // The selector is new on every call, so these handlers are attached once per instance.
            // The remove line only matters if the same instance were ever reused.
            ListEntryNetpacPaymentSelector.SelectedComponentEvent += () =>
           {
               VMMultipleSelectionManager.Items = ListEntryNetpacPaymentSelector.Items;
           };
            ListEntryNetpacPaymentSelector.UpdateComponentEvent -= CallConfirmButtonUpdateOnTextChanged;
            ListEntryNetpacPaymentSelector.UpdateComponentEvent += CallConfirmButtonUpdateOnTextChanged;
            VMDataListUtils.InsertBelow(DataList.List, ListEntryNetpacPaymentSelector, ListEntryReference);
        }

        /// <summary>
        /// Creates the NOS product selector once, with one ProductOption per entry of a language
        /// resource dictionary; each entry's value and key are its first two arguments. On every
        /// call the shown choice is reset to the empty default and the selector is appended, so the
        /// user must pick a product again.
        /// </summary>
        void BuildOptimusProductsSelector()
        {
            var placeholderString = LanguageService["Controls_OptimusProduto_SpinnerPrompt", string.Empty, TextResource.CONTROLS];
            var emptyLabel = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            var defaultOption = new ProductOption(emptyLabel, string.Empty, ProductOptionType.OptimusNOS);
            if (ListEntryOptimusNOSProductSelector == null)
            {
                ListEntryOptimusNOSProductSelector = new CAListEntryGenericSelector(placeholderString, defaultOption, emptyLabel);
                
                var productDictionary = LanguageService[TextResource.VALORES_CARREGAMENTO_TELEMOVEL_OPTIMUS_PRODUTO];
                foreach (string key in productDictionary.Keys)
                {
                    ListEntryOptimusNOSProductSelector.Items.Add(new ProductOption(productDictionary[key], key, ProductOptionType.OptimusNOS));
                }

                ListEntryOptimusNOSProductSelector.SelectedComponentEvent += () =>
               {
                   VMMultipleSelectionManager.Items = ListEntryOptimusNOSProductSelector.Items;
               };
            }
            // Both the label and SelectedItem are reset to the default. A selector kept from an
            // earlier layout therefore shows no product, and the product builder sees an empty
            // EntityId until a real product is picked.
            ListEntryOptimusNOSProductSelector.SelectedItemLabel.Text = emptyLabel;
            ListEntryOptimusNOSProductSelector.SelectedItem = defaultOption;

            DataList.List.Add(ListEntryOptimusNOSProductSelector);
        }

        /// <summary>
        /// Follows the same pattern as the NOS selector, for PT products loaded from their own
        /// resource dictionary.
        /// </summary>
        void BuildPTProductsSelector()
        {
            var placeholderString = LanguageService["Controls_PTProduto_SpinnerPrompt", "!Produto!", TextResource.CONTROLS];
            var emptyLabel = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            var defaultOption = new ProductOption(emptyLabel, string.Empty, ProductOptionType.PT);
            if (ListEntryPTProductSelector == null)
            {
                ListEntryPTProductSelector = new CAListEntryGenericSelector(placeholderString, defaultOption, emptyLabel);

                var productDictionary = LanguageService[TextResource.VALORES_CARREGAMENTO_TELEMOVEL_PT_PRODUTO];
                foreach (string key in productDictionary.Keys)
                {
                    ListEntryPTProductSelector.Items.Add(new ProductOption(productDictionary[key], key, ProductOptionType.PT));
                }


                ListEntryPTProductSelector.SelectedComponentEvent += () =>
               {
                   VMMultipleSelectionManager.Items = ListEntryPTProductSelector.Items;
               };
            }
            ListEntryPTProductSelector.SelectedItemLabel.Text = emptyLabel;
            ListEntryPTProductSelector.SelectedItem = defaultOption;

            DataList.List.Add(ListEntryPTProductSelector);
        }

        /// <summary>
        /// Follows the same pattern for Lyca products. BuildCellphoneOperatorListEntries does not
        /// reset this selector to null, so after the first build the same instance is reused with
        /// its items and handler.
        /// </summary>
        void BuildLycaProductsSelector()
        {
            var labelString = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            var placeholderString = LanguageService["Controls_Label_lblProduto", string.Empty, TextResource.CONTROLS];
            var defaultOption = new ProductOption(labelString, string.Empty, ProductOptionType.Lyca);
            if (ListEntryLycaProductSelector == null)
            {
                ListEntryLycaProductSelector = new CAListEntryGenericSelector(placeholderString, defaultOption, labelString);
                
                var productDictionary = LanguageService[TextResource.VALORES_CARREGAMENTO_TELEMOVEL_LYCA_PRODUTO];
                foreach (string key in productDictionary.Keys)
                {
                    ListEntryLycaProductSelector.Items.Add(new ProductOption(productDictionary[key], key, ProductOptionType.Lyca));
                }

                ListEntryLycaProductSelector.SelectedComponentEvent += () =>
               {
                   VMMultipleSelectionManager.Items = ListEntryLycaProductSelector.Items;
               };
            }
            ListEntryLycaProductSelector.SelectedItemLabel.Text = labelString;
            // Word wrapping is turned on for the shown choice, unlike in the other product
            // selectors.
            ListEntryLycaProductSelector.SelectedItemLabel.WordBreak = true;
            ListEntryLycaProductSelector.SelectedItem = defaultOption;
            DataList.List.Add(ListEntryLycaProductSelector);
        }

        /// <summary>
        /// Follows the same pattern for TMN/MEO products; the row label comes from the
        /// Controls_Label_lblProduto resource.
        /// </summary>
        void BuildTMNMeoProductsSelector()
        {
            var emptyLabel = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            var defaultOption = new ProductOption(emptyLabel, string.Empty, ProductOptionType.MEO);
            if (ListEntryTMNMeoProductSelector == null)
            {
                ListEntryTMNMeoProductSelector = new CAListEntryGenericSelector(LanguageService["Controls_Label_lblProduto", string.Empty, TextResource.CONTROLS], defaultOption, emptyLabel);
                
                var productDictionary = LanguageService[TextResource.VALORES_CARREGAMENTO_TELEMOVEL_MEO_PRODUTO];
                foreach (string key in productDictionary.Keys)
                {
                    ListEntryTMNMeoProductSelector.Items.Add(new ProductOption(productDictionary[key], key, ProductOptionType.MEO));
                }

                ListEntryTMNMeoProductSelector.SelectedComponentEvent += () =>
               {
                   VMMultipleSelectionManager.Items = ListEntryTMNMeoProductSelector.Items;
               };
            }
            ListEntryTMNMeoProductSelector.SelectedItemLabel.Text = emptyLabel;
            ListEntryTMNMeoProductSelector.SelectedItem = defaultOption;

            DataList.List.Add(ListEntryTMNMeoProductSelector);
        }

        /// <summary>
        /// Takes optional input rows and product selectors out of the list without discarding the
        /// objects, and forgets the PT/TMN product choice.
        /// </summary>
        void RemoveOptionalListEntries()
        {
            RemoveListEntry(ListEntryReference);
            RemoveListEntry(ListEntry11Reference);
            RemoveListEntry(ListEntryPhoneNumber);
            RemoveListEntry(AmountListEntry);
            RemoveListEntry(ListEntryOptimusNOSProductSelector);
            RemoveListEntry(ListEntryPTProductSelector);
            RemoveListEntry(ListEntryLycaProductSelector);
            RemoveListEntry(ListEntryTMNMeoProductSelector);
            SelectedPTEntityID = string.Empty;
        }

        /// <summary>
        /// Returns true only when the entry was in the list and got removed. A null entry, a
        /// missing list, or an entry that is not shown all return false. The Netpac text handler
        /// uses this result to know whether anything changed.
        /// </summary>
        bool RemoveListEntry(VMListEntry listEntry)
		{
			if (listEntry == null || DataList == null || DataList.List == null || !DataList.List.Contains(listEntry))
			{
				return false;
			}
			DataList.List.Remove(listEntry);
			return true;
		}

        /// <summary>
        /// Runs after a NOS product is picked. It records the product and picks FrequentType from
        /// its EntityId: TAG, KANGURU, LIVRE and TUDO have their own types, and others fall to a
        /// generic NOS type. It then clears the rows below the product selector and appends
        /// reference, amount, NIF and email rows, plus a range disclaimer keyed by the product.
        /// </summary>
        void BuildOptimusNOSProductListEntries()
        {

            var selectedProduct = ListEntryOptimusNOSProductSelector.SelectedItem as ProductOption;

            var selectedProductString = string.Empty;
            if (selectedProduct != null && !VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                selectedProductString = selectedProduct.EntityId;
                CurrProductName = selectedProductString;
                BuildOperationsEntries(ListEntryPaymentData);
            }
            
            // Picking the empty default option stops here, leaving the rows below the selector as
            // they were.
            if (VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                return;
            }

            switch (selectedProduct.EntityId)
            {
                case ENTITY_TAG:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafoneOptimusTAG;
                    break;
                case ENTITY_KANGURU:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafoneOptimusKJUNGR;
                    break;
                case ENTITY_LIVRE:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafoneOptimusLIVRE;
                    break;
                case ENTITY_TUDO:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafoneOptimusTUDO;
                    break;
                default:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelOperadoraEspecificaCarregamentoTelemovelOptimus;
                    break;
            }

            // Everything below the product selector is removed before the new rows are appended,
            // so switching products does not stack duplicate rows.
            RemoveBelowOptimusNOSProducts();
            AddListEntryReference();
            AddAmountListEntry();
            AddNifAndEmailListEntries();
            // For product 002, the limits are read from Ecra_Message_MinAmountOptimusProd002 and
            // Ecra_Message_MaxAmountOptimusProd002.
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountOptimusProd", "Ecra_Message_MaxAmountOptimusProd", "Controls_Label_lblDisclaimerAmountRangeOptimus", selectedProductString, TextResource.MESSAGE);

            AddPriceDescriptionAndConfirmButton();

        }

        /// <summary>
        /// Runs after a PT product is picked. It stores the product EntityId in SelectedPTEntityID,
        /// which GetInputData and the validators read, and sets FrequentType for the three known
        /// products. Card products get the 11-digit reference row and other products a nine-digit
        /// card-or-phone row, followed by amount, NIF, email and range rows.
        /// </summary>
        void BuildPTProductListEntries()
        {
            var selectedProduct = ListEntryPTProductSelector.SelectedItem as ProductOption;

            var selectedProductString = string.Empty;
            if (selectedProduct != null && !VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                selectedProductString = selectedProduct.EntityId;
                CurrProductName = selectedProductString;
                SelectedPTEntityID = selectedProduct.EntityId;
                BuildOperationsEntries(ListEntryPaymentData);
            }

            if (VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                return;
            }

            switch (selectedProduct.EntityId)
            {
                case ENTITY_HELLO_CARD:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafoneOptimusHelloCard;
                    break;
                case ENTITY_MEO_CARD:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafoneOptimusMeoCard;
                    break;
                case ENTITY_HELLO_PHONE:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafoneOptimusHelloPhone;
                    break;
                // An unlisted PT product keeps whatever FrequentType was set before.
                default:
                    break;
            }

            RemoveBelowPTProducts();
            // ENTITY_HELLO_CARD and ENTITY_MEO_CARD take a reference of up to 11 digits; any other
            // product is entered in the phone-number row.
            if (selectedProduct.EntityId == ENTITY_HELLO_CARD || selectedProduct.EntityId == ENTITY_MEO_CARD)
            {
                Add11Reference();
            }
            else
            {
                AddPhoneNumber("Controls_Label_lblNumCartaoNumTelemovel");
            }
            AddAmountListEntry();
            AddNifAndEmailListEntries();
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountPTProd", "Ecra_Message_MaxAmountPTProd", "Controls_Label_lblDisclaimerAmountRangePT", selectedProductString);

            AddPriceDescriptionAndConfirmButton();

        }

        /// <summary>
        /// Runs after a Lyca product is picked. It records the product, sets the Lyca or LycaGT
        /// FrequentType, and appends phone, amount, NIF, email and range rows below the product
        /// selector.
        /// </summary>
        void BuildLycaProductListEntries()
        {
            var selectedProduct = ListEntryLycaProductSelector.SelectedItem as ProductOption;

            var selectedProductString = string.Empty;
            if (selectedProduct != null && !VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                selectedProductString = selectedProduct.EntityId;
                CurrProductName = selectedProductString;
                BuildOperationsEntries(ListEntryPaymentData);
            }


            // The empty default option ends the method here.
            if (selectedProduct != null && VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                return;
            }

            switch (selectedProduct.EntityId)
            {
                case ENTITY_LYCA:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelLycaLyca;
                    break;
                case ENTITY_LYCA_GT:
                    FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelLycaLycaGT;
                    break;
                default:
                    break;
            }

            RemoveBelowLycaProducts();
            AddPhoneNumber();
            AddAmountListEntry();
            AddNifAndEmailListEntries();
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountLycaProd", "Ecra_Message_MaxAmountLycaProd", "Controls_Label_lblDisclaimerAmountRangeLyca", selectedProductString);

           AddPriceDescriptionAndConfirmButton();
        }

        void BuildSapoProductListEntries()
        {

        }

        void BuildNetpacProductListEntries()
        {

        }

        /// <summary>
        /// Runs after a TMN/MEO product is picked. It also writes SelectedPTEntityID, and
        /// ENTITY_TMN and ENTITY_ESCOLADIGITAL both map to the same FrequentType. Phone, amount,
        /// NIF and email rows follow the product selector.
        /// </summary>
        void BuildTMNMeoProductListEntries()
        {
            var selectedProduct = ListEntryTMNMeoProductSelector.SelectedItem as ProductOption;

            var selectedProductString = string.Empty;
            if (selectedProduct != null && !VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                selectedProductString = selectedProduct.EntityId;
                CurrProductName = selectedProductString;
                SelectedPTEntityID = selectedProduct.EntityId;
                BuildOperationsEntries(ListEntryPaymentData);
            }


            if (VMValidations.IsNullOrEmpty(selectedProduct.EntityId))
            {
                return;
            }

            switch (selectedProduct.EntityId)
            {
                case ENTITY_TMN:
                    FrequentType = PreProcessedOperationType.PayCarregamentoCartaoTMNMEOCarregamentoCartaoTMNMEO;
                    break;
                case ENTITY_ESCOLADIGITAL:
                    FrequentType = PreProcessedOperationType.PayCarregamentoCartaoTMNMEOCarregamentoCartaoTMNMEO;
                    break;
                default:
                    break;
            }

            RemoveBelowProducts(ListEntryTMNMeoProductSelector);
            AddPhoneNumberAmountPrice();
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountTMNProd", "Ecra_Message_MaxAmountTMNProd", "Controls_Label_lblDisclaimerAmountRangeTMN", selectedProductString, TextResource.MESSAGE);

        }

        /// <summary>
        /// Removes every row after the operator selector. With 6 rows and the selector at index 2,
        /// index is 3, and the three rows at positions 3 to 5 are removed. If the selector is
        /// absent, IndexOf gives -1, index becomes 0, and the whole list is cleared.
        /// </summary>
        void RemoveBelowOperator()
		{
			int index = DataList.List.IndexOf(ListEntryOperatorSelector) + 1;
			int lastIndex = DataList.List.Count;
            DataList.List.RemoveRange(index, lastIndex - index);
        }
        void RemoveBelowOptimusNOSProducts() => RemoveBelowProducts(ListEntryOptimusNOSProductSelector);
        void RemoveBelowPTProducts() => RemoveBelowProducts(ListEntryPTProductSelector);
        void RemoveBelowLycaProducts() => RemoveBelowProducts(ListEntryLycaProductSelector);
        /// <summary>
        /// Makes the same cut below a given product selector; an absent selector clears the whole
        /// list in the same way.
        /// </summary>
        void RemoveBelowProducts(CAListEntryGenericSelector listEntryGenericSelector)
        {
            int index = DataList.List.IndexOf(listEntryGenericSelector) + 1;
            int lastIndex = DataList.List.Count;
            DataList.List.RemoveRange(index, lastIndex - index);
        }

		/// <summary>
		/// TMN first needs a product, so only the product selector is added here; the remaining
		/// rows come from BuildTMNMeoProductListEntries.
		/// </summary>
		void AddTMN()
		{
			RemoveOperationEntries();
			BuildTMNMeoProductsSelector();
			
		}

        /// <summary>
        /// Operators without a product list lay out all their rows at once: phone, amount, NIF and
        /// email, then the range disclaimer. The later AddUpdateMinMaxAmountDetailListEntry call
        /// overwrites the limits that AddPricesNifAndEmail set.
        /// </summary>
        void AddVodafone()
        {
            RemoveOperationEntries();
            BuildOperationsEntries(ListEntryPaymentData);
            FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelVodafone;
            AddPhoneNumberAmountPrice();
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountVodafone", "Ecra_Message_MaxAmountVodafone", "Controls_Label_lblDisclaimerAmountRangeVodafone", "", TextResource.MESSAGE);
        }

        /// <summary>
        /// Like TMN, Lyca waits for a product choice before adding more rows.
        /// </summary>
        void AddLyca()
        {
            RemoveOperationEntries();
            BuildLycaProductsSelector();
        }

        /// <summary>
        /// WTF reads its limits from the ECRAS resources and reuses the TMN disclaimer text key.
        /// </summary>
        void AddWTF()
        {
            RemoveOperationEntries();
            BuildOperationsEntries(ListEntryPaymentData);
            FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelWTF;
            AddPhoneNumberAmountPrice();
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountWTF", "Ecra_Message_MaxAmountWTF", "Controls_Label_lblDisclaimerAmountRangeTMN", "", TextResource.ECRAS);
        }

        void AddMoche()
        {
            RemoveOperationEntries();
            BuildOperationsEntries(ListEntryPaymentData);
            FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelMoche;
            AddPhoneNumberAmountPrice();
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountMoche", "Ecra_Message_MaxAmountMoche", "Controls_Label_lblDisclaimerAmountRangeMoche", "", TextResource.ECRAS);
        }

        void AddOptimus()
        {
            RemoveOperationEntries();
            BuildOptimusProductsSelector();
        }

        void AddPT()
        {
            RemoveOperationEntries();
            BuildPTProductsSelector();
        }

        void AddUZO()
        {
            RemoveOperationEntries();
            BuildOperationsEntries(ListEntryPaymentData);
            FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelUzo;
            AddPhoneNumberAmountPrice();
            AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountUZO", "Ecra_Message_MaxAmountUZO", "Controls_Label_lblDisclaimerAmountRangeUZO", "", TextResource.MESSAGE);
        }

        /// <summary>
        /// Shared layout for SAPO ADSL: a reference row, the fixed-amount selector, and NIF and
        /// email rows. Limits and FrequentType are set only when the selected operator is SapoADSL.
        /// </summary>
        void AddSapo()
        {
            RemoveOperationEntries();
            BuildOperationsEntries(ListEntryPaymentData);
            AddListEntryReference();
            BuildSapoAmountList();
            AddNifAndEmailListEntries();
            if (SelectedOperator == CellphoneOperators.SapoADSL)
            {
                AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountSapoADSL", "Ecra_Message_MaxAmountSapoADSL", "Controls_Label_lblDisclaimerAmountRangeSapoADSL", "", TextResource.ECRAS);
                FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelSapo;
            }
            AddPriceDescriptionAndConfirmButton();
        }

        /// <summary>
        /// Entry point for SapoADSL from BuildCellphoneOperatorListEntries; AddSapo does the actual
        /// layout.
        /// </summary>
        void AddSapoADSL()
        {
            RemoveOperationEntries();
            BuildOperationsEntries(ListEntryPaymentData);
            AddSapo();
        }

        /// <summary>
        /// Netpac needs a complete reference before it can offer amounts, because
        /// BuildNetpacAmountList picks its options from the reference's second character. The
        /// reference row is added now. addListItems runs once the reference reaches its maximum
        /// length, either immediately or from the handlers attached below.
        /// </summary>
        void AddNetpac()
        {
            RemoveOperationEntries();
            BuildOperationsEntries(ListEntryPaymentData);
            FrequentType = PreProcessedOperationType.PayCarregamentoTelemovelNetpac;
            AddListEntryReference();

            // Builds the amount selector and every row after it; the immediate path and both event
            // handlers reuse it.
            System.Action addListItems = () =>
            {
                BuildNetpacAmountList();
                AddNifAndEmailListEntries();
                AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountNetpac", "Ecra_Message_MaxAmountNetpac", "Controls_Label_lblDisclaimerAmountRangeNetpac", "", TextResource.ECRAS);
                AddPriceDescriptionAndConfirmButton();
                UpdateView();
            };

            // With MaxCharacters at 9, a nine-character reference builds the rest of the form
            // straight away.
            if (ListEntryReference.InputTextField.Text.Length == ListEntryReference.InputTextField.MaxCharacters)
            {
                addListItems();
            }
            // FocusAmount, attached by AddListEntryReference, is taken off. A full reference then
            // builds the Netpac amount rows through the lambda below instead of focusing the
            // free-text amount field.
            ListEntryReference.InputTextField.MaxCharactersReached -= FocusAmount;
            ListEntryReference.InputTextField.MaxCharactersReached += () =>
                                                                      {
                                                                          // Each call to AddNetpac adds one anonymous
                                                                          // handler here, and the "-= FocusAmount" above does
                                                                          // not remove it. The reference entry is recreated
                                                                          // whenever an operator is chosen, so only one such
                                                                          // handler is subscribed.
                                                                          addListItems();
                                                                          UpdateConfirmButtonStyle();
                                                                      };

            // Any edit to the reference invalidates the amount options, so the selector and the
            // rows after it are removed. The bitwise | keeps every RemoveListEntry call running
            // after one has returned true, where || would stop early.
            ListEntryReference.InputTextField.TextChangedEvent += () =>
                                                                  {
                                                                      var changed = RemoveListEntry(ListEntryNetpacPaymentSelector);
                                                                      changed = RemoveListEntry(ListEntryEmailNotificationSwitch) | changed;
                                                                      changed = RemoveListEntry(ListEntryEmailNotification) | changed;
                                                                      changed = RemoveListEntry(ListEntryTaxPayerNumberSwitch) | changed;
                                                                      changed = RemoveListEntry(ListEntryTaxPayerNumber) | changed;
                                                                      changed = RemoveListEntry(MinMaxAmountListEntry) | changed;
                                                                      // If something was removed and the reference is
                                                                      // still complete, the rows are rebuilt for the new
                                                                      // digits. Otherwise a one-shot handler puts focus
                                                                      // back on the reference after the next view update.
                                                                      if (changed)
                                                                      {
                                                                          if (ListEntryReference.InputTextField.Text.Length == ListEntryReference.InputTextField.MaxCharacters)
                                                                          {
                                                                              addListItems();
                                                                          }
                                                                          else
                                                                          {
                                                                              UpdateViewEvent += CellphonePaymentViewModel_UpdateViewEvent;
                                                                              UpdateView();
                                                                          }
                                                                      }
                                                                  };
        }

        /// <summary>
        /// Reads the minimum and maximum for a pair of resource keys, appending productName to each
        /// key, formats them into the disclaimer and shows it as the last row. With productName
        /// empty and the UZO keys, missing resources give 0.00 for both limits. MinAmountValue and
        /// MaxAmountValue are overwritten, so the last caller's limits win.
        /// </summary>
        public void AddUpdateMinMaxAmountDetailListEntry(string minAmountResourceString, string maxAmountResourceString, string amountDisclaimerResourceString, string productName = "", TextResource resourceType = TextResource.ECRAS)
        {
            string minAmount = LanguageService[minAmountResourceString + productName, "0.00", resourceType];
            string maxAmount = LanguageService[maxAmountResourceString + productName, "0.00", resourceType];
            MinAmountValue = VMFormatter.Amount(minAmount);
            MaxAmountValue = VMFormatter.Amount(maxAmount);

            // The disclaimer resource is filled with two arguments, the formatted minimum first
            // and the maximum second.
            string carregamentoTelemovelDisclaimer = 
                string.Format(LanguageService[amountDisclaimerResourceString, string.Empty, TextResource.CONTROLS], VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));

            // The row is created once and relabelled afterwards, so MinMaxAmountListEntry keeps
            // referring to the same object.
            if (MinMaxAmountListEntry == null)
            {
                MinMaxAmountListEntry = new VMListEntryDetail(carregamentoTelemovelDisclaimer, 1, EntryDetailType.Disclaimer);
            }
            else
            {
                MinMaxAmountListEntry.DetailLabel.Text = carregamentoTelemovelDisclaimer;
            }

            // Remove-then-add keeps a single copy and always moves it to the end of the list.
            if (DataList.List.Contains(MinMaxAmountListEntry))
            {
                DataList.List.Remove(MinMaxAmountListEntry);
            }

            DataList.List.Add(MinMaxAmountListEntry);
        }

		/// <summary>
		/// NOS, SapoADSL and NetPac take a nine-digit reference in ListEntryReference instead of a
		/// phone number. GetInputData, the validators and the focus handler use this check to pick
		/// which row to read.
		/// </summary>
		bool SelectedOperatorUsesReference()
		{
			return SelectedOperator.Equals(CellphoneOperators.SapoADSL)
						||  SelectedOperator.Equals(CellphoneOperators.NetPac)
						||  SelectedOperator.Equals(CellphoneOperators.NOS);
		}

        /// <summary>
        /// One-shot handler, subscribed just before UpdateView in the Netpac text handler. It
        /// focuses the reference or phone row, then unsubscribes itself so later view updates do
        /// not move focus.
        /// </summary>
        private void CellphonePaymentViewModel_UpdateViewEvent()
        {
            if (SelectedOperatorUsesReference())
            {
					if (ListEntryReference != null && ListEntryReference.InputTextField != null)
					{
						ListEntryReference.InputTextField.NeedsFocus();
					}
				}
				else
				{
					if (ListEntryPhoneNumber != null && ListEntryPhoneNumber.InputTextField != null)
					{
						ListEntryPhoneNumber.InputTextField.NeedsFocus();
					}
				}
            UpdateViewEvent -= CellphonePaymentViewModel_UpdateViewEvent;
        }

        /// <summary>
        /// Standard tail for operators typed by phone number: a phone row, an amount row, limits
        /// from resource keys, then NIF and email rows.
        /// </summary>
        void AddPhoneNumberAmountPrice()
        {
            AddPhoneNumber();
            AddAmountListEntry();
            AddPricesNifAndEmail();
        }

        /// <summary>
        /// Creates the nine-digit numeric phone row once and appends it on every call. The label is
        /// read only when the row is created, so a later call with another key keeps the first
        /// label. For the card/phone key, a built-in label is used when the resource is empty.
        /// </summary>
        void AddPhoneNumber(string phoneNumberString = "Controls_Label_lblTelemovel")
        {
            if (ListEntryPhoneNumber == null)
            {
                var labelString = LanguageService[phoneNumberString, string.Empty, TextResource.CONTROLS];

				if (phoneNumberString.Equals("Controls_Label_lblNumCartaoNumTelemovel") &&
					VMValidations.IsNullOrEmpty(labelString))
				{
					labelString = "!Nº Cartão / Nº Telefone!";
				}

                var placeholderString = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
                ListEntryPhoneNumber = new VMListEntryTextInput(labelString, placeholderString, PresentationTypeInput.NotesLabel);
                ListEntryPhoneNumber.InputTextField.KeyboardType = KeyboardInputType.Number;
                ListEntryPhoneNumber.InputTextField.MaxCharacters = 9;
                ListEntryPhoneNumber.InputTextField.InputValue = string.Empty;
                ListEntryPhoneNumber.InputTextField.TextChangedEvent -= CallConfirmButtonUpdateOnTextChanged;
                ListEntryPhoneNumber.InputTextField.TextChangedEvent += CallConfirmButtonUpdateOnTextChanged;
            }

            // Appended without a Contains check, so callers clear the rows below the selector
            // first.
            DataList.List.Add(ListEntryPhoneNumber);
            // Remove-then-add keeps exactly one FocusAmount handler on a reused row.
            ListEntryPhoneNumber.InputTextField.MaxCharactersReached -= FocusAmount;
            ListEntryPhoneNumber.InputTextField.MaxCharactersReached += FocusAmount;
        }

        /// <summary>
        /// Creates the nine-digit reference row once, then blanks it and appends it on every call.
        /// </summary>
        void AddListEntryReference()
        {
            if (ListEntryReference == null)
            {
                var labelString = LanguageService["Controls_Label_lblReferencia", string.Empty, TextResource.CONTROLS];
                var placeholderString = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
                ListEntryReference = new VMListEntryTextInput(labelString, placeholderString, PresentationTypeInput.NotesLabel);
                ListEntryReference.InputTextField.KeyboardType = KeyboardInputType.Number;
                ListEntryReference.InputTextField.MaxCharacters = 9;
                ListEntryReference.InputTextField.TextChangedEvent -= CallConfirmButtonUpdateOnTextChanged;
                ListEntryReference.InputTextField.TextChangedEvent += CallConfirmButtonUpdateOnTextChanged;
            }
            ListEntryReference.InputTextField.InputValue = string.Empty;
            DataList.List.Add(ListEntryReference);
            ListEntryReference.InputTextField.MaxCharactersReached -= FocusAmount;
            ListEntryReference.InputTextField.MaxCharactersReached += FocusAmount;
        }

        /// <summary>
        /// Works like the reference row but allows 11 digits; it is used for the two PT card
        /// products.
        /// </summary>
        void Add11Reference()
        {
            if (ListEntry11Reference == null)
            {
                var labelString = LanguageService["Controls_Label_lblReferencia", string.Empty, TextResource.CONTROLS];
                var placeholderString = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
                ListEntry11Reference = new VMListEntryTextInput(labelString, placeholderString, PresentationTypeInput.NotesLabel);
                ListEntry11Reference.InputTextField.KeyboardType = KeyboardInputType.Number;
                ListEntry11Reference.InputTextField.MaxCharacters = 11;
                ListEntry11Reference.InputTextField.TextChangedEvent -= CallConfirmButtonUpdateOnTextChanged;
                ListEntry11Reference.InputTextField.TextChangedEvent += CallConfirmButtonUpdateOnTextChanged;
            }
            ListEntry11Reference.InputTextField.InputValue = string.Empty;
            DataList.List.Add(ListEntry11Reference);
            ListEntry11Reference.InputTextField.MaxCharactersReached -= FocusAmount;
            ListEntry11Reference.InputTextField.MaxCharactersReached += FocusAmount;
        }

        /// <summary>
        /// Moves focus to the amount input when a reference or phone row fills up, then rechecks
        /// the confirm button.
        /// </summary>
        void FocusAmount()
        {
            if (AmountListEntry != null)
            {
                AmountListEntry.InputTextField.NeedsFocus();
            }
            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Created once with a five-character numeric amount field, and appended on every call.
        /// </summary>
        void AddAmountListEntry()
        {
            if (AmountListEntry == null)
            {
                var labelString = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
                var placeholderString = LanguageService["Controls_Label_lblMontantePlaceholder", "!0,00 €!", TextResource.CONTROLS];
                AmountListEntry = new CAListEntryAmountTextInput(labelString, placeholderString) { InputTextField = new VMUIComponentAmountTextField(placeholderString) { KeyboardType = KeyboardInputType.Number, MaxCharacters = 5, InputValue = string.Empty } };
                AmountListEntry.InputTextField.TextChangedEvent -= CallConfirmButtonUpdateOnTextChanged;
                AmountListEntry.InputTextField.TextChangedEvent += CallConfirmButtonUpdateOnTextChanged;
            }

            DataList.List.Add(AmountListEntry);
            
        }

        /// <summary>
        /// A named method rather than a lambda, so the -= before each += can actually detach an
        /// earlier subscription.
        /// </summary>
        void CallConfirmButtonUpdateOnTextChanged()
        {
            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Returns the amount the form currently holds, or -1 when no operator is selected or the
        /// free-text amount is empty. SapoADSL and NetPac read the chosen PaymentOption instead,
        /// which gives 0 while nothing or only the placeholder is chosen.
        /// </summary>
        public override double GetCurrentAmountValue()
        {
            if (ListEntryOperatorSelector == null || ListEntryOperatorSelector.SelectedItem == null)
                return -1;

            var selectedOperator = (ListEntryOperatorSelector.SelectedItem as CellphoneOperatorOption).CellphoneOperator;

            switch (selectedOperator)
            {
                case CellphoneOperators.SapoADSL:
                    return GetAmountInputData(ListEntrySapoPaymentSelector);
                case CellphoneOperators.NetPac:
                    return GetAmountInputData(ListEntryNetpacPaymentSelector);
                default:
                    if (AmountListEntry != null && AmountListEntry.InputTextField != null && !String.IsNullOrEmpty(AmountListEntry.InputTextField.InputValue))
                    {
                        return GetAmountDouble();
                    }
                    else return -1;
            }
        }

        /// <summary>
        /// Reads limits from keys built from the operator enum name: Vodafone, for example, reads
        /// Ecra_Message_MinAmountVodafone and Ecra_Message_MaxAmountVodafone. Missing resources
        /// fall back to 5.00 and 50.00. NIF and email rows are then appended.
        /// </summary>
        void AddPricesNifAndEmail()
        {
            var operatorString = (ListEntryOperatorSelector.SelectedItem as CellphoneOperatorOption).CellphoneOperator.ToString();
            string MinAmount = LanguageService[string.Format("Ecra_Message_MinAmount{0}", operatorString), "5.00", TextResource.MESSAGE];
            string MaxAmount = LanguageService[string.Format("Ecra_Message_MaxAmount{0}", operatorString), "50.00", TextResource.MESSAGE];
            MinAmountValue = VMFormatter.Amount(MinAmount);
            MaxAmountValue = VMFormatter.Amount(MaxAmount);
            AddNifAndEmailListEntries();
            AddPriceDescriptionAndConfirmButton();
        }

        /// <summary>
        /// Ensures the NIF switch and field, and the email switch and field, exist and sit in the
        /// list. Switches are created once and appended only if missing. Each field is enabled,
        /// cleared, and inserted below its switch only while that switch is on, so calling this
        /// again wipes any typed NIF and email text.
        /// </summary>
        void AddNifAndEmailListEntries()
        {
            if (ListEntryTaxPayerNumberSwitch == null)
            {
                var labelString = LanguageService["Controls_Title_lblVATInvoice", "!Factura com NIF?!", TextResource.CONTROLS];
                // The callback reads ListEntryTaxPayerNumberSwitch when it runs, after the
                // assignment below, which is why the lambda can refer to the switch it is passed
                // to.
                Func<Task> stateChangeAction = new Func<Task>(() =>
                {
                    UpdateRelatedFieldVisibility(ListEntryTaxPayerNumberSwitch, ListEntryTaxPayerNumber, ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn);
                    return Task.FromResult(0);
                });
                ListEntryTaxPayerNumberSwitch = new VMListEntrySwitch(labelString, stateChangeAction, false);
            }
            // Re-enabled on every call because BlockInput disables the switch for
            // pre-authenticated operations.
            ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsDisable = false;
            if (!DataList.List.Contains(ListEntryTaxPayerNumberSwitch))
            {
                DataList.List.Add(ListEntryTaxPayerNumberSwitch);
            }


            if (ListEntryTaxPayerNumber == null)
            {
                var labelString = LanguageService["Controls_Label_lblNrContribuinte", string.Empty, TextResource.CONTROLS];
                var placeholderString = string.Empty;
                ListEntryTaxPayerNumber = new VMListEntryTextInput(labelString, placeholderString, PresentationTypeInput.NotesLabel);
                ListEntryTaxPayerNumber.InputTextField.KeyboardType = KeyboardInputType.Number;
                ListEntryTaxPayerNumber.InputTextField.MaxCharacters = 9;
                ListEntryTaxPayerNumber.InputTextField.InputValue = string.Empty;
                // NIF edits restyle the confirm button only while the NIF switch is on.
                ListEntryTaxPayerNumber.InputTextField.TextChangedEvent += () =>
                 {
                     if (ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn)
                     {
                         UpdateConfirmButtonStyle();
                     }
                 };
                ListEntryTaxPayerNumber.InputTextField.MaxCharactersReached += () =>
                {
                    if (ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn)
                    {
                        UpdateConfirmButtonStyle();
                    }
                };
            }
            ListEntryTaxPayerNumber.InputTextField.Enable = true;
            ListEntryTaxPayerNumber.InputTextField.Text = string.Empty;
            if (ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn && !DataList.List.Contains(ListEntryTaxPayerNumber))
            {
                VMDataListUtils.InsertBelow(DataList.List, ListEntryTaxPayerNumber, ListEntryTaxPayerNumberSwitch);
            }

            if (ListEntryEmailNotificationSwitch == null)
            {
                var labelString = LanguageService["Controls_Title_lblEmailNotification", "!Enviar Notificação Email?!", TextResource.CONTROLS];
                Func<Task> stateChangeAction = new Func<Task>(() =>
                {
                    UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
                    return Task.FromResult(0);
                });
                ListEntryEmailNotificationSwitch = new VMListEntrySwitch(labelString, stateChangeAction, false);
            }
            ListEntryEmailNotificationSwitch.OnOffSwitch.IsDisable = false;
            if (!DataList.List.Contains(ListEntryEmailNotificationSwitch))
            {
                DataList.List.Add(ListEntryEmailNotificationSwitch);
            }


            if (ListEntryEmailNotification == null)
            {
                var labelString = LanguageService["Controls_Label_chkEnviarNotificacao", string.Empty, TextResource.CONTROLS];
                var placeholderString = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];
                ListEntryEmailNotification = new VMListEntryTextInput(labelString, placeholderString, PresentationTypeInput.NotesLabel);
                ListEntryEmailNotification.InputTextField.KeyboardType = KeyboardInputType.Email;
                // Email addresses are capped at 50 characters.
                ListEntryEmailNotification.InputTextField.MaxCharacters = 50;
                ListEntryEmailNotification.InputTextField.TextChangedEvent += () =>
                {
                    if (ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn)
                    {
                        UpdateConfirmButtonStyle();
                    }
                };
            }
            ListEntryEmailNotification.InputTextField.Enable = true;
            ListEntryEmailNotification.InputTextField.Text = string.Empty;
            if (ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn && !DataList.List.Contains(ListEntryEmailNotification))
            {
                VMDataListUtils.InsertBelow(DataList.List, ListEntryEmailNotification, ListEntryEmailNotificationSwitch);
            }
        }

        /// <summary>
        /// Shows or hides a field under its switch. The Contains checks make repeated calls
        /// harmless, inserting at most one copy, and the view and confirm button are refreshed
        /// afterwards.
        /// </summary>
        void UpdateRelatedFieldVisibility(VMListEntrySwitch switchControl, VMListEntry field, bool visible)
        {
            if (visible && !DataList.List.Contains(field))
            {
                VMDataListUtils.InsertBelow(DataList.List, field, switchControl);
            }
            else if (!visible && DataList.List.Contains(field))
            {
                DataList.List.Remove(field);
            }
            UpdateView();
            UpdateConfirmButtonStyle();
        }

        void AddPriceDescriptionAndConfirmButton()
        {
        }

		/// <summary>
		/// Collects the form into a CarregamentoTelemovelData. SapoADSL and NetPac take the amount
		/// from the fixed-amount selector; other operators take it from the amount field, or 0 when
		/// that field is empty. PT card products send reference 0 and put the typed 11-digit value
		/// in ReferenciaEspecial. NOS, SapoADSL and NetPac send the reference row, and all others
		/// send the phone number.
		/// </summary>
		public override InputData GetInputData()
        {
            double amount = 0;
            string entityId;
            string acc, telemovelString;

            string nif = string.Empty;
            string emailNotText = string.Empty;
            string email = string.Empty;
            string entity;
            string paramCode;
            string specialReference = string.Empty;
            string additionalReference;
            bool isReference = false;
            bool isSpecialReference = false;

            // None of the entry rows exist until an operator has been laid out, so there is
            // nothing to collect and null is returned.
            if (ListEntryPhoneNumber == null && ListEntry11Reference == null && ListEntryReference == null)
                return null;

            var selectedOperator = (ListEntryOperatorSelector.SelectedItem as CellphoneOperatorOption).CellphoneOperator;
            switch (selectedOperator)
            {
                case CellphoneOperators.SapoADSL:
                    amount = GetAmountInputData(ListEntrySapoPaymentSelector);
                    isReference = true;
                    break;
                case CellphoneOperators.NetPac:
                    amount = GetAmountInputData(ListEntryNetpacPaymentSelector);
                    isReference = true;
                    break;
                default:
                    if (AmountListEntry != null && AmountListEntry.InputTextField != null && !String.IsNullOrEmpty(AmountListEntry.InputTextField.InputValue))
                    {
                        amount = GetAmountDouble();
                    }
                    break;
            }
            // entityId comes from the chosen product for NOS and TMN, from SelectedPTEntityID for
            // PT, and from the operator option for the rest. A missing product gives an empty
            // string.
            switch (selectedOperator)
            {
                case CellphoneOperators.NOS:
                    var selectedOptimus = ListEntryOptimusNOSProductSelector.SelectedItem as ProductOption;
                    entityId = selectedOptimus != null ? (selectedOptimus.EntityId ?? string.Empty) : string.Empty;
                    isReference = true;
                    break;
                case CellphoneOperators.TMN:
                    var selectedTMN = ListEntryTMNMeoProductSelector.SelectedItem as ProductOption;
                    entityId = selectedTMN?.EntityId ?? string.Empty;
                    break;
                case CellphoneOperators.PT:
                    entityId = SelectedPTEntityID;
					break;
                default:
                    entityId = (ListEntryOperatorSelector.SelectedItem as CellphoneOperatorOption).EntityId;
                    break;
            }

            acc = ListEntryAccountSelector.SelectedAccountNumber;

            // Example: PT with SelectedPTEntityID 201 gives telemovelString 0, takes
            // specialReference from the 11-digit row, and sets both IsReference and
            // IsSpecialReference to true.
            if (selectedOperator.Equals(CellphoneOperators.PT) &&
                (SelectedPTEntityID == ENTITY_HELLO_CARD || SelectedPTEntityID == ENTITY_MEO_CARD))
            {
                if (ListEntry11Reference != null)
                {
                    specialReference = ListEntry11Reference.InputTextField.InputValue;
                }
                telemovelString = "0";
                isReference = true;
                isSpecialReference = true;
            }
            else if (SelectedOperatorUsesReference())
            {
                telemovelString = ListEntryReference?.InputTextField.InputValue;
            }
            else
            {
                telemovelString = ListEntryPhoneNumber?.InputTextField.InputValue;
            }

            // The NIF is sent only while its switch is on; otherwise it stays empty.
            if (ListEntryTaxPayerNumberSwitch != null  && ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn)
            {
                nif = ListEntryTaxPayerNumber?.InputTextField.InputValue;
            }
            
            // TipoNotificacao becomes 1, and the email is trimmed, only when the switch is on and
            // the text is not blank. A blank email leaves TipoNotificacao empty.
            if (ListEntryEmailNotificationSwitch != null && ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn)
            {
                email = ListEntryEmailNotification.InputTextField.InputValue;
                if (!string.IsNullOrWhiteSpace(email))
                {
                    email = email.Trim();
                    emailNotText = "1";
                }
            }

            var selectedOption = (ListEntryOperatorSelector.SelectedItem as CellphoneOperatorOption);
            entity = selectedOption.Entity;
            paramCode = selectedOption.ParameterCode;
            // For PT, the special reference typed by the user is kept; every other operator sends
            // the option's own special reference.
            if (!selectedOperator.Equals(CellphoneOperators.PT))
            {
                specialReference = selectedOption.SpecialReference;
            }
            // NOS always sends 0 as the additional reference.
            additionalReference = selectedOperator.Equals(CellphoneOperators.NOS) ? "0" : selectedOption.AditionalReference;

            // Get Product
            string product = null;
            // Product titles are read only for operators with a product list; for other operators,
            // Product stays null.
            switch (selectedOperator)
            {
                case CellphoneOperators.PT:
                    product = ListEntryPTProductSelector.SelectedItem.Description;
                    break;
                case CellphoneOperators.Lyca:
                    product = ListEntryLycaProductSelector.SelectedItem.Description;
                    break;
                case CellphoneOperators.NOS:
                    product = ListEntryOptimusNOSProductSelector.SelectedItem.Description;
                    break;
                case CellphoneOperators.TMN:
                    product = ListEntryTMNMeoProductSelector.SelectedItem.Description;
                    break;
                default:
                    break;
            }

            CarregamentoTelemovelData commonData = new CarregamentoTelemovelData
            {
                IsPreAuthenticated = IsPreAuthenticated,
                entityId = entityId,
                account = acc,
                reference = telemovelString,
                amount = amount,
                nif = nif,
                TipoNotificacao = emailNotText,
                ContactoNotificacao = email,
                Entidade = entity,
                DescricaoEntidade = selectedOption.Title,
                CodigoParametro = paramCode,
                ReferenciaEspecial = specialReference,
                ReferenciaAdicional = additionalReference,
                Service = ListEntryOperatorSelector.SelectedItem.Description,
                Product = product,
                IsReference = isReference,
                IsSpecialReference = isSpecialReference
            };

            if (IsPreAuthenticated)
            {
                commonData.PreAuthenticatedReferenceNumber = PreAuthenticatedReferenceNumber;
            }

            return commonData;
        }

        /// <summary>
        /// Amount of the chosen fixed option, or 0 when there is no selector or no choice. The cast
        /// expects PaymentOption items.
        /// </summary>
        double GetAmountInputData(CAListEntryGenericSelector listEntrySelector)
        {
            return (listEntrySelector != null && listEntrySelector.SelectedItem != null) ? (listEntrySelector.SelectedItem as PaymentOption).Amount : 0;
        }

        /// <summary>
        /// Builds the user-facing error text. A missing operator, or a missing PT, Lyca or NOS
        /// product, returns its single message at once. Otherwise reference or phone, amount, NIF
        /// and email errors are appended, each followed by a newline. An empty string means no
        /// error.
        /// </summary>
        public override string BuildErrorMessage(InputData inputData)
        {
            var errorBuilder = new StringBuilder();
            // A null input is replaced by an empty data object, so the later reads of
            // data.reference and data.amount have an object to read.
            if (inputData == null)
            {
                inputData = new CarregamentoTelemovelData();
            }

            var data = inputData as CarregamentoTelemovelData;

            // Check Operator
            if (ListEntryOperatorSelector.SelectedItem is CellphoneOperatorOption chosen && !chosen.CellphoneOperator.Equals(CellphoneOperators.NotChosen))
            {
                var operatorCode = (ListEntryOperatorSelector.SelectedItem as CellphoneOperatorOption).CellphoneOperator;
                if ((operatorCode.Equals(CellphoneOperators.PT) && (ListEntryPTProductSelector.SelectedItem == null || String.IsNullOrWhiteSpace((ListEntryPTProductSelector.SelectedItem as ProductOption).EntityId))) ||
                    (operatorCode.Equals(CellphoneOperators.Lyca) && (ListEntryLycaProductSelector.SelectedItem == null || String.IsNullOrWhiteSpace((ListEntryLycaProductSelector.SelectedItem as ProductOption).EntityId))) ||
                    (operatorCode.Equals(CellphoneOperators.NOS) && (ListEntryOptimusNOSProductSelector.SelectedItem == null ||
                                                                     String.IsNullOrWhiteSpace((ListEntryOptimusNOSProductSelector.SelectedItem as ProductOption).EntityId))
                    ))
                {
                    errorBuilder.Append(LanguageService["Ecra_Message_ProdutoObrigatorio", "!Selecção de Produto obrigatória!", TextResource.MESSAGE]);

                    return errorBuilder.ToString();
                }
                else if (operatorCode.Equals(CellphoneOperators.PT) && (SelectedPTEntityID == ENTITY_HELLO_CARD || SelectedPTEntityID == ENTITY_MEO_CARD) || SelectedOperatorUsesReference())
                {
                    if ((data != null && (string.IsNullOrEmpty(data.reference) && string.IsNullOrEmpty(data.ReferenciaEspecial)) ||
						(data != null && (SelectedOperator.Equals(CellphoneOperators.PT) ? !VMValidations.IsValidReference(data.ReferenciaEspecial) && !VMValidations.IsValid11Reference(data.ReferenciaEspecial) : !VMValidations.IsValidReference(data.reference) && !VMValidations.IsValid11Reference(data.reference)))))
					{
						errorBuilder.Append(LanguageService["Ecra_Message_ReferenciaInvalida", string.Empty, TextResource.MESSAGE]);
						errorBuilder.Append("\n");
					}
				}
				else if (string.IsNullOrEmpty(data.reference) || !VMValidations.IsValidReference(data.reference))
				{
					// Operators typed by phone number need a non-empty reference that passes
					// IsValidReference.
					errorBuilder.Append(LanguageService["Ecra_Message_NrTelemovelInvalido", string.Empty, TextResource.MESSAGE]);
					errorBuilder.Append("\n");
				}
            }
            else
            {
                errorBuilder.Append(LanguageService["Ecra_Message_ServicoObrigatorio", "!Selecção de Serviço obrigatória!", TextResource.MESSAGE]);
                return errorBuilder.ToString();
            }

            // Check Amount
            var amountErrorString = ValidateAmount(data.amount);
            // The text from the base ValidateAmount is appended unchanged, with no newline added
            // here.
            if (!string.IsNullOrEmpty(amountErrorString))
            {
                errorBuilder.Append(amountErrorString);
            }

            // Check NIF
            if (ListEntryTaxPayerNumberSwitch != null && ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn)
            {
                // The NIF is checked only while its switch is on; a blank or invalid value adds
                // the NIF message.
                if ((string.IsNullOrWhiteSpace(data.nif) || !VMValidations.IsValidNif(data.nif)))
                {
                    errorBuilder.Append(LanguageService["Ecra_Message_Nif", string.Empty, TextResource.MESSAGE]);
                    errorBuilder.Append("\n");
                }
                
            }

            // Check Email
            if (ListEntryEmailNotificationSwitch != null && ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn)
            {
                if ((string.IsNullOrWhiteSpace(data.ContactoNotificacao) || !VMValidations.IsValidEmail(data.ContactoNotificacao)))
                {
                    errorBuilder.Append(LanguageService["Ecra_Message_EmailInvalido", string.Empty, TextResource.MESSAGE]);
                    errorBuilder.Append("\n");
                }
            }
            return errorBuilder.ToString();
        }

        /// <summary>
        /// Stricter final check: the entity must pass IsValidEntity, the reference must match the
        /// format for its case, and an empty NIF is accepted. PT card products need a 9 to 11 digit
        /// ReferenciaEspecial and other PT products a valid reference. Other operators accept
        /// either the nine-digit or the 11-digit format. Email is not checked here.
        /// </summary>
        public override bool ValidateFields(InputData inputData)
        {
            if (inputData == null)
            {
                return false;
            }

            var data = inputData as CarregamentoTelemovelData;
            if (data == null)
            {
                return false;
            }

            bool isValidNif = string.IsNullOrWhiteSpace(data.nif) || VMValidations.IsValidNif(data.nif);
            bool isValidTelemovel;

            if (SelectedOperator.Equals(CellphoneOperators.PT))
            {
                isValidTelemovel = (SelectedPTEntityID == ENTITY_HELLO_CARD || SelectedPTEntityID == ENTITY_MEO_CARD) ? 
                                    VMValidations.IsValid9To11Reference(data.ReferenciaEspecial) :
                                    VMValidations.IsValidReference(data.reference);
            }
            else
            {
                isValidTelemovel = VMValidations.IsValidReference(data.reference) || VMValidations.IsValid11Reference(data.reference);
            }
            return VMValidations.IsValidEntity(data.Entidade) && isValidTelemovel && isValidNif;
        }

        /// <summary>
        /// Length-only check used to style the confirm button. PT card products need 9 to 11
        /// characters in the 11-digit row, so 10 passes and 8 fails. Reference-based operators and
        /// phone rows need exactly MaxCharacters, which is 9. NIF and email are validated only
        /// while their switches are on.
        /// </summary>
        public override bool ValidateFieldsForButtonStyle()
        {
            if (ListEntryOperatorSelector == null)
            {
                return false;
            }

            if (ListEntryOperatorSelector.SelectedItem == null)
            {
                return false;
            }

            if (!(ListEntryOperatorSelector.SelectedItem is CellphoneOperatorOption))
            {
                return false;
            }

            // Check Telemovel
            var selectedOption = (ListEntryOperatorSelector.SelectedItem as CellphoneOperatorOption);
            if (selectedOption.CellphoneOperator.Equals(CellphoneOperators.PT) &&
                (SelectedPTEntityID == ENTITY_HELLO_CARD || SelectedPTEntityID == ENTITY_MEO_CARD))
            {
                if (ListEntry11Reference.InputTextField.Text.Length < 9 || 
                    ListEntry11Reference.InputTextField.Text.Length > ListEntry11Reference.InputTextField.MaxCharacters)
                {
                    return false;
                }
            }
            else if (SelectedOperatorUsesReference())
            {
                if (ListEntryReference == null || ListEntryReference.InputTextField.Text.Length != ListEntryReference.InputTextField.MaxCharacters)
                {
                    return false;
                }
            }
            else
            {
                if (ListEntryPhoneNumber == null || ListEntryPhoneNumber.InputTextField.Text.Length != ListEntryPhoneNumber.InputTextField.MaxCharacters)
                {
                    return false;
                }
            }

            // Check NIF
            if (ListEntryTaxPayerNumber != null)
            {
                string nif = ListEntryTaxPayerNumber.InputTextField.Text;
                if (ListEntryTaxPayerNumberSwitch != null && ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn)
                {
                    if (string.IsNullOrWhiteSpace(nif) || !VMValidations.IsValidNif(nif))
                    {
                        return false;
                    }
                }
            }
            // Check Email
            if (ListEntryEmailNotification != null)
            {
                // Trimmed before validation, so leading or trailing spaces do not fail the email
                // check.
                string email = ListEntryEmailNotification.InputTextField.Text;
                if (!string.IsNullOrWhiteSpace(email))
                {
                    email = email.Trim();
                }
                if (ListEntryEmailNotificationSwitch != null && ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn)
                {
                    if (string.IsNullOrWhiteSpace(email) || !VMValidations.IsValidEmail(email))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region favorite implementation
        /// <summary>
        /// Replays a saved operation. NIF and email rows are created first because BlockInput and
        /// FillFromFrequent write to them. A pre-authenticated operation stores its reference and
        /// locks the form, turning the email and NIF switches on when those values are non-null.
        /// The saved values are then copied in, and the saved account becomes the selected one.
        /// </summary>
        public override void FillWithData(PreProcessedOperationsDataItem output)
        {
            base.FillWithData(output);

            CarregamentoTelemovelInternetInput data = output.Data as CarregamentoTelemovelInternetInput;

            AddNifAndEmailListEntries();

            if (output.IsPreAuthenticated)
            {
                PreAuthenticatedReferenceNumber = output.ReferenceNumber;
                bool hasEmail = false, hasNif = false;
                if (data != null)
                {
                    hasEmail = data.ContactoNotificacao != null;
                }
                if (data != null)
                {
                    hasNif = data.nif != null;
                }
                BlockInput(hasEmail, hasNif);
            }
            else if (IsPreAuthenticated)
            {
                // A plain replay that arrives while the form is still locked from an earlier
                // pre-authenticated one unlocks the form and rereads the limits.
                PreAuthenticatedReferenceNumber = null;
                UnBlockInput();
                ResetMinMaxAmountEntry();
            }

            // Runs after the lock state is settled, because FillFromFrequent skips visibility
            // updates while pre-authenticated.
            FillFromFrequent(output);

            // The saved account becomes the selected account; the account row is redrawn and
            // listeners are told through RefreshAccountSelectorEvent.
            AccountsManager.SelectedAccount.AccountNumber = data.account;

            ListEntryAccountSelector.UpdateComponent();
            RefreshAccountSelector();

            UpdateView();
            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// The null-conditional invoke means nothing happens when there are no subscribers.
        /// </summary>
        void RefreshAccountSelector()
        {
            RefreshAccountSelectorEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Reverses BlockInput. It re-enables the account selector, the entry rows and both
        /// switches, and reapplies field visibility from the switch states. It expects the email
        /// and NIF fields to exist, so AddNifAndEmailListEntries must have run first.
        /// </summary>
        void UnBlockInput()
        {
            IsPreAuthenticated = false;
            ListEntryAccountSelector.ActionEnabled = true;
            if (ListEntry11Reference != null)
            {
                ListEntry11Reference.InputTextField.Enable = true;
            }
            if (ListEntryReference != null)
            {
                ListEntryReference.InputTextField.Enable = true;
            }
            if (ListEntryPhoneNumber != null)
            {
                ListEntryPhoneNumber.InputTextField.Enable = true;
            }
            ListEntryEmailNotification.InputTextField.Enable = true;
            if (ListEntryEmailNotificationSwitch != null)
            {
                ListEntryEmailNotificationSwitch.OnOffSwitch.IsDisable = false;
                UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
            }
            ListEntryTaxPayerNumber.InputTextField.Enable = true;
            if (ListEntryTaxPayerNumberSwitch != null)
            {
                ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsDisable = false;
                UpdateRelatedFieldVisibility(ListEntryTaxPayerNumberSwitch, ListEntryTaxPayerNumber, ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn);
            }
        }

        /// <summary>
        /// Locks the form for a pre-authenticated operation. The account and entry rows are
        /// disabled, and the email and NIF switches are forced to hasEmail and hasNif, then
        /// disabled, with their fields shown or hidden to match. The NIF and email rows must
        /// already exist.
        /// </summary>
        void BlockInput(bool hasEmail = false, bool hasNif = false)
        {
            IsPreAuthenticated = true;
            ListEntryAccountSelector.ActionEnabled = false;
            if (ListEntry11Reference != null)
            {
                ListEntry11Reference.InputTextField.Enable = false;
            }
            if (ListEntryReference != null)
            {
                ListEntryReference.InputTextField.Enable = false;
            }
            if (ListEntryPhoneNumber != null)
            {
                ListEntryPhoneNumber.InputTextField.Enable = false;
            }
            ListEntryEmailNotification.InputTextField.Enable = false;
            ListEntryEmailNotificationSwitch.OnOffSwitch.IsDisable = true;
            ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = hasEmail;
            ListEntryTaxPayerNumber.InputTextField.Enable = false;
            ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsDisable = true;
            ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn = hasNif;

            UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
            UpdateRelatedFieldVisibility(ListEntryTaxPayerNumberSwitch, ListEntryTaxPayerNumber, ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn);
        }

        /// <summary>
        /// Copies saved values into whichever rows exist. Each reference-style row gets the saved
        /// reference unless it is empty or 0, then ReferenciaEspecial under the same rule, and 0 as
        /// a last resort. For example, reference 0 with ReferenciaEspecial 12345678901 fills the
        /// 11-digit value. Nothing is copied when the saved reference is blank.
        /// </summary>
        void FillFromFrequent(PreProcessedOperationsDataItem data)
        {
            CarregamentoTelemovelInternetInput carregamentoTelemovel = data.Data as CarregamentoTelemovelInternetInput;

            AccountsManager.SetSelectedAcount(carregamentoTelemovel.account);

            // Reference Fields

            if (!String.IsNullOrWhiteSpace(carregamentoTelemovel.reference))
            {
                if (ListEntry11Reference != null)
                {
                    if (!VMValidations.IsNullOrEmpty(carregamentoTelemovel.reference) && carregamentoTelemovel.reference != "0")
                    {
                        ListEntry11Reference.InputTextField.InputValue = carregamentoTelemovel.reference;
                    }
                    else if (!VMValidations.IsNullOrEmpty(carregamentoTelemovel.ReferenciaEspecial) && carregamentoTelemovel.ReferenciaEspecial != "0")
                    {
                        ListEntry11Reference.InputTextField.InputValue = carregamentoTelemovel.ReferenciaEspecial;
                    }
                    else
                    {
                        ListEntry11Reference.InputTextField.InputValue = "0";
                    }
                }
                if (ListEntryReference != null)
                {
                    if (!VMValidations.IsNullOrEmpty(carregamentoTelemovel.reference) && carregamentoTelemovel.reference != "0")
                    {
                        ListEntryReference.InputTextField.InputValue = carregamentoTelemovel.reference;
                    }
                    else if (!VMValidations.IsNullOrEmpty(carregamentoTelemovel.ReferenciaEspecial) && carregamentoTelemovel.ReferenciaEspecial != "0")
                    {
                        ListEntryReference.InputTextField.InputValue = carregamentoTelemovel.ReferenciaEspecial;
                    }
                    else
                    {
                        ListEntryReference.InputTextField.InputValue = "0";
                    }
                }
                if (ListEntryPhoneNumber != null)
                {
                    if (!VMValidations.IsNullOrEmpty(carregamentoTelemovel.reference) && carregamentoTelemovel.reference != "0")
                    {
                        ListEntryPhoneNumber.InputTextField.InputValue = carregamentoTelemovel.reference;
                    }
                    else if (!VMValidations.IsNullOrEmpty(carregamentoTelemovel.ReferenciaEspecial) && carregamentoTelemovel.ReferenciaEspecial != "0")
                    {
                        ListEntryPhoneNumber.InputTextField.InputValue = carregamentoTelemovel.ReferenciaEspecial;
                    }
                    else
                    {
                        ListEntryPhoneNumber.InputTextField.InputValue = "0";
                    }
                }
            }
            string amountString = null;
            // A default amount goes into the free-text amount field. For SapoADSL and NetPac, it
            // instead selects the fixed option whose Amount equals the default converted to
            // double.
            if (data.UseDefaultAmount)
            {
                if (AmountListEntry != null && !SelectedOperator.Equals(CellphoneOperators.SapoADSL) && !SelectedOperator.Equals(CellphoneOperators.NetPac))
                {
                    AmountListEntry.InputTextField.SetInputValueAmount(data.DefaultAmount);

                }
                else
                {
                    bool MatchContact(IVMSelectableItem item) => (item as PaymentOption).Amount.Equals(Convert.ToDouble(data.DefaultAmount));
                    if (SelectedOperator.Equals(CellphoneOperators.SapoADSL))
                    {
                        ListEntrySapoPaymentSelector.SetSelectItem(MatchContact);
                        ListEntrySapoPaymentSelector.UpdateComponent();
                    }
                    else if (SelectedOperator.Equals(CellphoneOperators.NetPac))
                    {
                        // The Netpac options depend on the reference just filled in, so the
                        // selector is rebuilt from it before the saved amount is matched.
                        ResetMinMaxAmountEntry();
                        BuildNetpacAmountList();
                        ListEntryNetpacPaymentSelector.SetSelectItem(MatchContact);
                        ListEntryNetpacPaymentSelector.UpdateComponent();
                    }
                }
                amountString = data.DefaultAmount.ToString();
            }
            else
            {
                amountString = VMFormatter.ToAmountFormat(carregamentoTelemovel.amount);
                // Without a default amount, the saved amount is matched in the same way for the
                // fixed-amount operators, and formatted into the amount field for the rest.
                if (SelectedOperator.Equals(CellphoneOperators.SapoADSL) || SelectedOperator.Equals(CellphoneOperators.NetPac))
                {
                    bool MatchAmount(IVMSelectableItem item) => (item as PaymentOption).Amount.Equals(Convert.ToDouble(carregamentoTelemovel.amount));
                    if (SelectedOperator.Equals(CellphoneOperators.SapoADSL))
                    {
                        ListEntrySapoPaymentSelector.SetSelectItem(MatchAmount);
                        ListEntrySapoPaymentSelector.UpdateComponent();
                    }
                    else
                    {
                        ResetMinMaxAmountEntry();
                        BuildNetpacAmountList();
                        ListEntryNetpacPaymentSelector.SetSelectItem(MatchAmount);
                        ListEntryNetpacPaymentSelector.UpdateComponent();
                    }
                }
                else
                {
                    AmountListEntry.InputTextField.SetInputValueAmount(VMFormatter.ToAmountFormat(carregamentoTelemovel.amount));
                }
            }

            // Email Fields

            string email = string.Empty;
            // A non-null email, even an empty one, turns the switch on. When pre-authenticated,
            // BlockInput has already set the switch and field visibility, so visibility is redone
            // only for plain replays.
            if (carregamentoTelemovel.ContactoNotificacao != null)
            {
                email = carregamentoTelemovel.ContactoNotificacao;
                ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = true;

                if (!IsPreAuthenticated)
                {
                    UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch,
                    ListEntryEmailNotification,
                    ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
                }
            }
            else
            {
                ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = false;

                if (!IsPreAuthenticated)
                {
                    UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch,
                        ListEntryEmailNotification,
                        ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
                }
            }
            
            // NIF Fields
            string nif = string.Empty;
            // The NIF follows the same rule as the email: non-null turns the switch on, and
            // visibility is updated only for plain replays.
            if (carregamentoTelemovel.nif != null)
            {
                nif = carregamentoTelemovel.nif;
                ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn = true;

                if (!IsPreAuthenticated)
                {
                    UpdateRelatedFieldVisibility(ListEntryTaxPayerNumberSwitch,
                   ListEntryTaxPayerNumber,
                   ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn);
                }
            }
            else
            {
                ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn = false;

                if (!IsPreAuthenticated)
                {
                    UpdateRelatedFieldVisibility(ListEntryTaxPayerNumberSwitch,
                    ListEntryTaxPayerNumber,
                    ListEntryTaxPayerNumberSwitch.OnOffSwitch.IsOn);
                }
            }

            // Amount Min/Max
            if (IsPreAuthenticated)
	        {
				// A pre-authenticated operation brings its own limits, which replace those from
				// the resources and are shown through SetMinMaxAmountEntry.
				MinAmountValue = Convert.ToDouble(data.MinAmount);
				MaxAmountValue = Convert.ToDouble(data.MaxAmount);
				SetMinMaxAmountEntry();
	        }
            
            // Final Fields
            ListEntryEmailNotification.InputTextField.InputValue = email;
            // The email and NIF values are written last, because AddNifAndEmailListEntries, run
            // earlier in FillWithData, cleared both fields.
            ListEntryTaxPayerNumber.InputTextField.InputValue = nif;

            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Shows the current MinAmountValue and MaxAmountValue in the disclaimer row without
        /// rereading resources, using the disclaimer key for the selected operator.
        /// </summary>
        void SetMinMaxAmountEntry()
        {
            var carregamentoTelemovelDisclaimer = string.Format(LanguageService[GetCurrentServiceOperatorRangeResourceString(), string.Empty, TextResource.CONTROLS],
                                                    VMFormatter.AmountOtherCurrency(MinAmountValue),
                                                    VMFormatter.AmountOtherCurrency(MaxAmountValue));

            if (MinMaxAmountListEntry == null)
            {
                MinMaxAmountListEntry = new VMListEntryDetail(carregamentoTelemovelDisclaimer, 1, EntryDetailType.Disclaimer);
            }
            else
            {
                MinMaxAmountListEntry.DetailLabel.Text = carregamentoTelemovelDisclaimer;
            }

            if (DataList.List.Contains(MinMaxAmountListEntry))
            {
                DataList.List.Remove(MinMaxAmountListEntry);
            }

            DataList.List.Add(MinMaxAmountListEntry);
        }

        /// <summary>
        /// Rereads the limits for the selected operator from resources. The product-based operators
        /// pass CurrProductName, so a product's own keys are used. NotChosen matches no case and
        /// leaves the limits unchanged.
        /// </summary>
        void ResetMinMaxAmountEntry()
        {
            switch (SelectedOperator)
            {
                case CellphoneOperators.TMN:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountTMNProd", "Ecra_Message_MaxAmountTMNProd", "Controls_Label_lblDisclaimerAmountRangeTMN", CurrProductName, TextResource.MESSAGE);
                    break;
                case CellphoneOperators.Vodafone:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountVodafone", "Ecra_Message_MaxAmountVodafone", "Controls_Label_lblDisclaimerAmountRangeVodafone", string.Empty, TextResource.MESSAGE);
                    break;
                case CellphoneOperators.UZO:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountUZO", "Ecra_Message_MaxAmountUZO", "Controls_Label_lblDisclaimerAmountRangeUZO", string.Empty, TextResource.MESSAGE);
                    break;
                case CellphoneOperators.NOS:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountOptimusProd", "Ecra_Message_MaxAmountOptimusProd", "Controls_Label_lblDisclaimerAmountRangeOptimus", CurrProductName, TextResource.MESSAGE);
                    break;
                case CellphoneOperators.Lyca:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountLycaProd", "Ecra_Message_MaxAmountLycaProd", "Controls_Label_lblDisclaimerAmountRangeLyca", CurrProductName);
                    break;
                case CellphoneOperators.WTF:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountWTF", "Ecra_Message_MaxAmountWTF", "Controls_Label_lblDisclaimerAmountRangeTMN", string.Empty, TextResource.ECRAS);
                    break;
                case CellphoneOperators.Moche:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountMoche", "Ecra_Message_MaxAmountMoche", "Controls_Label_lblDisclaimerAmountRangeMoche", string.Empty, TextResource.ECRAS);
                    break;
                case CellphoneOperators.PT:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountPTProd", "Ecra_Message_MaxAmountPTProd", "Controls_Label_lblDisclaimerAmountRangeOptimus", CurrProductName, TextResource.ECRAS);
                    break;
                case CellphoneOperators.SapoADSL:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountSapoADSL", "Ecra_Message_MaxAmountSapoADSL", "Controls_Label_lblDisclaimerAmountRangeSapoADSL", string.Empty, TextResource.ECRAS);
                    break;
                case CellphoneOperators.NetPac:
                    AddUpdateMinMaxAmountDetailListEntry("Ecra_Message_MinAmountNetpac", "Ecra_Message_MaxAmountNetpac", "Controls_Label_lblDisclaimerAmountRangeNetpac", string.Empty, TextResource.ECRAS);
                    break;
                    
            }
        }

        /// <summary>
        /// Disclaimer key for each operator, used by SetMinMaxAmountEntry. It returns null for
        /// NotChosen and any value without its own case.
        /// </summary>
        string GetCurrentServiceOperatorRangeResourceString()
        {
            switch (SelectedOperator)
            {
                case CellphoneOperators.TMN:
                    return "Controls_Label_lblDisclaimerAmountRangeTMN";
                case CellphoneOperators.Vodafone:
                    return "Controls_Label_lblDisclaimerAmountRangeVodafone";
                case CellphoneOperators.UZO:
                    return "Controls_Label_lblDisclaimerAmountRangeUZO";
                case CellphoneOperators.NOS:
                    return "Controls_Label_lblDisclaimerAmountRangeOptimus";
                case CellphoneOperators.Lyca:
                    return "Controls_Label_lblDisclaimerAmountRangeLyca";
                case CellphoneOperators.WTF:
                    return "Controls_Label_lblDisclaimerAmountRangeTMN";
                case CellphoneOperators.Moche:
                    return "Controls_Label_lblDisclaimerAmountRangeMoche";
                case CellphoneOperators.PT:
                    return "Controls_Label_lblDisclaimerAmountRangeOptimus";
                case CellphoneOperators.SapoADSL:
                    return "Controls_Label_lblDisclaimerAmountRangeSapoADSL";
                case CellphoneOperators.NetPac:
                    return "Controls_Label_lblDisclaimerAmountRangeNetpac";
                default:
                    return null;
            }
        }
        #endregion
        #region HelpButton
        /// <summary>
        /// Does nothing when the operator has no help text. Otherwise it logs the help screen to
        /// analytics and opens the help dialog with the stored text.
        /// </summary>
        public override void ShowHelp()
        {
            if (VMValidations.IsNullOrEmpty(_helpText))
            {
                return;
            }

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CellphonePaymentNav, AnalyticsEvents.HelpNav);
            NavigationService.ShowHelp(LanguageService["Ecra_Title_Ajuda", string.Empty, TextResource.MESSAGE], _helpText, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);

        }
        #endregion
    }
}
