/*
 * Lets the user look up a state payment document (DUC) by its 15-digit reference and then pay it.
 * CreateDataList builds the account, title and reference rows. When 15 characters have been typed,
 * the reference is validated and sent as ReferenciaDUCData; RVNT results also load the
 * obligation-period descriptions. CallWebServiceSucceed, given a DUCData, stores it in
 * _transactionDUC and adds the rows for its collection type. While _transactionDUC is set,
 * GetInputData builds PagamentoDUCData for the PagamentoDUC service. Both failure callbacks clear
 * _transactionDUC and _descricoesSibal, which puts the screen back into reference-lookup mode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using DorroVan;
using meltania.Proxies;
using MelraTia.Core.Utils;

namespace MelraTia.App
{
    /// <summary>
    /// A selectable payment nature whose code and label come from its enum value.
    /// </summary>
    public class PaymentNature : IVMSelectableItem
    {
        public PaymentNatureType Type { get; set; }

        /// <summary>
        /// The code is "0" followed by the enum's integer value, so a Type of 3 gives "03". The
        /// same string is the language key and the fallback text in Description.
        /// </summary>
        public string InputValue => $"0{(int)Type}";
        public string Description => EvreTor.Instance.LanguageService[InputValue, InputValue, TextResource.VALORES_NATUREZA_PAGAMENTO_SS];
    }

    /// <summary>
    /// A selectable rate of pay, labelled through a controls resource keyed by the enum name.
    /// </summary>
    public class RateOfPay : IVMSelectableItem
    {
        public RateOfPayType Type { get; set; }

        /// <summary>
        /// The key is "Controls_Label_rb" plus the enum member name. An empty string is the
        /// fallback when the key is missing.
        /// </summary>
        public string Description => EvreTor.Instance.LanguageService[$"Controls_Label_rb{Type}", string.Empty, TextResource.CONTROLS];
        /// <summary>
        /// Unlike PaymentNature, the enum's integer value is not padded.
        /// </summary>
        public string InputValue => $"{(int)Type}";
    }


    /// <summary>
    /// A selectable year whose description is the number itself.
    /// </summary>
    public class Year : IVMSelectableItem
    {
        public int Year_ { get; set; }

        public string Description => Year_.ToString();
    }
    /// <summary>
    /// A selectable month; both its label key and its input value are padded to two digits.
    /// </summary>
    public class Month : IVMSelectableItem
    {
        public int Month_ { get; set; }

        public string Description
        {
            get
            {
                string prefix = string.Empty;
                if (Month_ < 10)
                {
                    prefix += "0";
                }
                // The padded key is also the fallback text, so a missing translation for month 7
                // shows "07".
                var languageId = $"{prefix}{Month_}";
                return EvreTor.Instance.LanguageService[languageId, languageId, TextResource.VALORES_MES];
            }
        }

        /// <summary>
        /// Integer "G" formatting gives plain digits, and the padding below turns 7 into "07" while
        /// 12 stays "12".
        /// </summary>
        public string InputValue
        {
            get
            {
                var value = Month_.ToString("G");
                if (Month_ < 10)
                {
                    value = $"0{value}";
                }
                return value;
            }
        }
    }

    /// <summary>
    /// The screen for paying the state. It works in consulting mode until a DUC is loaded and in
    /// payment mode afterwards.
    /// </summary>
    public class StatePaymentViewModel : BaseTransactionViewModel
    {
        public override string AnalyticsScreenName => MelraTia.Core.Utils.AnalyticsEvents.StatePaymentsNav;

        public VMListEntryTextInput ReferenceListEntry { get; set; }
        public VMListEntrySubtitle DateListEntry { get; set; }

        public VMListEntryTextInput NIFListEntry { get; set; }
        public VMListEntrySubtitle TaxTypeListEntry { get; set; }

        public CAListEntryGenericSelector ObligationPeriodListEntry { get; set; }
        public VMListEntryTextInput YearListEntry { get; set; }

        public VMListEntryDetail TitleListEntry { get; set; }
        /// <summary>
        /// A public field rather than a property. AddMinMaxAmountDetailListEntry creates it once
        /// and reuses it afterwards.
        /// </summary>
        public VMListEntryDetail MinMaxAmountListEntry;

        /// <summary>
        /// The reference recorded when a lookup request is sent. GetPaymentDUC later sends it as
        /// the DUC to pay.
        /// </summary>
        string _duc;
        /// <summary>
        /// Null until a lookup result is accepted. Its presence selects the payment branch in
        /// GetInputData and BuildErrorMessage, and the failure callbacks reset it to null.
        /// </summary>
        DUCData _transactionDUC;

        /// <summary>
        /// Loaded only for RVNT documents. GetPaymentDUC reads the period and year only when this
        /// is non-null.
        /// </summary>
        DescricoesSibalData _descricoesSibal;

        bool IsInConsultingMode => _transactionDUC is null;
        /// <summary>
        /// These checks dereference _transactionDUC, so they are valid only outside consulting
        /// mode. Each compares the document's collection type with the enum member name.
        /// </summary>
        bool IsRV => _transactionDUC.TipoRecolha.Equals(StatePaymentType.RV.ToString());
        bool IsRVN => _transactionDUC.TipoRecolha.Equals(StatePaymentType.RVN.ToString());
        bool IsRVNT => _transactionDUC.TipoRecolha.Equals(StatePaymentType.RVNT.ToString());

        /// <summary>
        /// A document amount of zero means the user must type the amount; otherwise the fixed
        /// amount is used and its field is locked.
        /// </summary>
        bool IsAmountInputNeeded => _transactionDUC.Montante == 0m;

        /// <summary>
        /// Stays false until a lookup succeeds. While it is false, BuildErrorMessage reports an
        /// error even when the field checks pass, which keeps the confirm button disabled.
        /// </summary>
        bool _inputtedDUCIsValid;

        /// <summary>
        /// The amount limits come from language resources. If a resource fails to parse, the
        /// fallback is 0.01 for the minimum and 99999.99 for the maximum.
        /// </summary>
        public StatePaymentViewModel() : base(TransactionType.PagamentoEstado)
        {
            BackNavigationEnable = true;

            Title = LanguageService["Menu_Title_PagamentoEstado", string.Empty, TextResource.MENUS];
            try
            {
                // The minimum is parsed with NumberStyles.Any, while the maximum below uses
                // double.Parse's default style.
                MinAmountValue = double.Parse(LanguageService["Ecra_Message_MinAmountPagamentoEstado", string.Empty, TextResource.MESSAGE], NumberStyles.Any);
            }
            catch (Exception)
            {
                MinAmountValue = 0.01;
            }
            try
            {
                MaxAmountValue = double.Parse(LanguageService["Ecra_Message_MaxAmountPagamentoEstado", string.Empty, TextResource.MESSAGE]);
            }
            catch (Exception)
            {
                MaxAmountValue = 99999.99;
            }

            HelpIconVisible = true;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The rows are built only after the base setup has run.
            CreateDataList();
        }

        /// <summary>
        /// Without a loaded DUC, the request is a reference lookup; with one, it is a payment.
        /// </summary>
        public override InputData GetInputData()
        {
            if (!IsInConsultingMode)
                return GetPaymentDUC();
            else
                return GetReferenceDUC();
        }

        /// <summary>
        /// Pairs the selected account with the typed reference. The reference's length is checked
        /// separately in ValidateGetReferenceDUC.
        /// </summary>
        public ReferenciaDUCData GetReferenceDUC()
        {
            return new ReferenciaDUCData
            {
                NrConta = ListEntryAccountSelector.SelectedAccountNumber,
                DUC = ReferenceListEntry.InputTextField.InputValue
            };
        }

        /// <summary>
        /// Requires _transactionDUC to be set. Period and year are filled only for RVNT documents,
        /// whose descriptions were loaded.
        /// </summary>
        public PagamentoDUCData GetPaymentDUC()
        {
            string periodCode = null;
            string periodDescription = null;
            string year = null;
            if (!(_descricoesSibal is null))
            {
                var period = ObligationPeriodListEntry.SelectedItem as DescricaoSibal;
                periodCode = period?.Codigo;
                periodDescription = period?.Description;
                year = YearListEntry.InputTextField.InputValue;
            }

            // A fixed document amount takes precedence. With zero, the amount typed by the user is
            // converted to decimal.
            var montante = _transactionDUC.Montante;
            if (montante == 0m)
            {
                montante = (decimal)GetAmountDouble();
            }

            return new PagamentoDUCData
            {
                Montante = montante,
                NrContaDO = ListEntryAccountSelector.SelectedAccountNumber,
                DUC = _duc,
                NIF = NIFListEntry?.InputTextField.InputValue ?? string.Empty,
                Periodo = periodCode,
                DescricaoPeriodo = periodDescription,
                Ano = year,
                DataLimite = LimitDateString(),
                DescImposto = _transactionDUC.DescImposto,
                Data = DateListEntry.SubtitleLabel.Text
            };
        }

        public override void ViewWillAppear()
        {
            // The location id is set before the base appearance logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("paymentstothestate");

            base.ViewWillAppear();
            // While the period selector exists but nothing is selected yet, the refresh is
            // skipped.
            if (ObligationPeriodListEntry != null && ObligationPeriodListEntry.SelectedItem == null)
            {
                return;
            }

            UpdateView();
        }

        #region Datalist Creation

        /// <summary>
        /// Builds the rows in display order: account selector, title, then reference input. The
        /// DUC-specific rows are appended later by ShowDUCData.
        /// </summary>
        public override async void CreateDataList()
        {
            base.CreateDataList();

            ListEntryAccountSelector = new CAListEntryAccountSelector();
            DataList.List.Add(ListEntryAccountSelector);

            var titleTitle = LanguageService["Controls_Label_lblDadosPagamento", string.Empty, TextResource.CONTROLS];
            TitleListEntry = new VMListEntryDetail(titleTitle, 1, EntryDetailType.None);
            DataList.List.Add(TitleListEntry);

            var referenceTitle = LanguageService["Controls_Label_lblNumReferenciaDUC", "!Nº Referência DUC!", TextResource.CONTROLS];
            var referencePlaceholder = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            ReferenceListEntry = new VMListEntryTextInput(referenceTitle, referencePlaceholder, PresentationTypeInput.Default);
            ReferenceListEntry.InputTextField.KeyboardType = KeyboardInputType.StringNumbers;
            // Fifteen characters is the exact length that ValidateGetReferenceDUC requires, and
            // reaching it starts the lookup.
            ReferenceListEntry.InputTextField.MaxCharacters = 15;

            ReferenceListEntry.InputTextField.MaxCharactersReached = async () =>
            {
                // The previous lookup result is marked invalid before a new attempt starts.
                _inputtedDUCIsValid = false;
                var inputData = GetInputData();

                // An empty or wrong-length reference shows an alert and does not call the service.
                string errorMessageValidDUCReference = ValidateGetReferenceDUC();
                if (!string.IsNullOrEmpty(errorMessageValidDUCReference))
                {
                    var confirmationText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                    AlertsService.ShowAlert(LanguageService["Dialog_Title_Atencao", string.Empty, TextResource.ECRAS],
                        errorMessageValidDUCReference, confirmationText, null, true);
                    return;
                }

                await CallWebService(async () =>
                {
                    if (!string.IsNullOrEmpty(errorMessageValidDUCReference))
                    {
                        throw new ServiceException(errorMessageValidDUCReference, "Validation");
                    }

                    // In consulting mode, inputData is the ReferenciaDUCData built above, so this
                    // performs the lookup.
                    return await CallTransationWebService(inputData);
                }, true, "");

            };

            // The reference row is the last row in consulting mode, and the later rows are
            // appended after it.
            DataList.List.Add(ReferenceListEntry);

            UpdateView();
        }

        #endregion

        #region Consulting/Payment

        /// <summary>
        /// Dispatches on the input type. A ReferenciaDUCData records the reference and does a
        /// lookup; any other input is sent as a payment.
        /// </summary>
        public async Task<OutputData> CallTransationWebService(InputData inputData, ChallengeData challengeData = null)
        {
            switch (inputData)
            {
                case ReferenciaDUCData value:
                    _duc = value.DUC;
                    return await InvokeReferenciaDUC(value);
                default:
                    // The payment type sent to TransactionManager defaults to RV and switches to
                    // RVN or RVNT by the loaded document's collection type.
                    var type = StatePaymentType.RV;

                    if (IsRVN)
                    {
                        type = StatePaymentType.RVN;
                    }
                    else if (IsRVNT)
                    {
                        type = StatePaymentType.RVNT;
                    }

                    TransactionManager.Current.StatePaymentType = type;
                    ServiceCalled = "PagamentoDUC";
                    // The optional challenge data is passed through to the payment service.
                    return await ServiceManager.Current.Invoke<MelraTia.Core.Services.PagamentoDUC>(inputData, challengeData);
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// The button is enabled only when input can be built and BuildErrorMessage returns blank.
        /// </summary>
        public override bool ValidateFieldsForButtonStyle()
        {
            var inputData = GetInputData();

            return inputData != null ? string.IsNullOrWhiteSpace(BuildErrorMessage(inputData)) : false;
        }

        public override string BuildErrorMessage(InputData inputData)
        {
            var validation = IsInConsultingMode ? ValidateGetReferenceDUC() : ValidateGetPaymentDUC(inputData as PagamentoDUCData);
            // If validation passes but no lookup has succeeded, the reference-length message is
            // returned instead. For example, 15 digits typed but not yet looked up give an error,
            // so the button stays disabled. After a successful lookup, the real validation result
            // is returned.
            return !(string.IsNullOrWhiteSpace(validation) && !_inputtedDUCIsValid) ? validation : $"{LanguageService["Ecra_Message_Ref_Tamanho", string.Empty, TextResource.MESSAGE]}\n";
        }

        /// <summary>
        /// Each message ends in a newline so that several messages can be concatenated.
        /// </summary>
        string ValidateGetReferenceDUC()
        {
            var inputedDUC = ReferenceListEntry.InputTextField.InputValue;

            if (VMValidations.IsNullOrEmpty(inputedDUC)) {
                return $"{LanguageService["Ecra_Message_Referencia_Obrigatoria", string.Empty, TextResource.MESSAGE]}\n";
            } else if (inputedDUC.Length != 15) {
                return $"{LanguageService["Ecra_Message_Ref_Tamanho", string.Empty, TextResource.MESSAGE]}\n";
            }

            return string.Empty;
        }

        /// <summary>
        /// Unknown collection types are validated like RV.
        /// </summary>
        string ValidateGetPaymentDUC(PagamentoDUCData pagamentoDUCData)
        {
            if (IsRV)
            {
                return ValidateRV();
            }
            else if (IsRVN)
            {
                return ValidateRVN();
            }
            else if (IsRVNT)
            {
                return ValidateRVNT();
            }
            else
            {
                return ValidateRV();
            }
        }

        /// <summary>
        /// Only the amount is checked, and only when the document has no fixed amount.
        /// </summary>
        string ValidateRV()
        {
            if (!IsAmountInputNeeded)
            {
                return string.Empty;
            }

            var message = ValidateAmount(GetAmount());
            return !VMValidations.IsNullOrEmpty(message) ? $"{message}\n" : message;
        }

        /// <summary>
        /// Adds the NIF check to the RV checks. It relies on ShowRVN having created NIFListEntry.
        /// An empty NIF and a malformed NIF (not 9 digits, or failing IsValidNif) get the same
        /// message.
        /// </summary>
        string ValidateRVN()
        {
            var message = ValidateRV();

            var inputNif = NIFListEntry.InputTextField.InputValue;
            if (VMValidations.IsNullOrEmpty(inputNif)) {
                message += $"{LanguageService["Ecra_Message_Nif", string.Empty, TextResource.MESSAGE]}\n";
            } else if (inputNif.Length != 9 || !VMValidations.IsValidNif(inputNif)) {
                message += $"{LanguageService["Ecra_Message_Nif", string.Empty, TextResource.MESSAGE]}\n";
            }
            return message;
        }

        /// <summary>
        /// Adds to the RVN checks that a period must be selected and that the year must have at
        /// least 4 characters. The year field caps input at 4, so it needs exactly 4.
        /// </summary>
        string ValidateRVNT()
        {
            var message = ValidateRVN();
            if (!(ObligationPeriodListEntry.SelectedItem is DescricaoSibal))
            {
                message += $"{LanguageService["Ecra_Message_PeriodoObrigacaoObrigatorio", "Período de Obrigação não pode ser vazio", TextResource.MESSAGE]}\n";
            }

            var inputYear = YearListEntry.InputTextField.InputValue;
            if (VMValidations.IsNullOrEmpty(inputYear))
            {
                message += $"{LanguageService["Ecra_Message_AnoObrigatorio", "O campo 'Ano' é obrigatório", TextResource.MESSAGE]}\n";
            }
            else if (inputYear.Length < 4)
            {
                message += $"{LanguageService["Ecra_Message_AnoInvalido", "O campo 'Ano' é inválido", TextResource.MESSAGE]}\n";
            }

            return message;
        }

        /// <summary>
        /// Always returns true, so the field checks here come only from BuildErrorMessage.
        /// </summary>
        public override bool ValidateFields(InputData inputData)
        {
            return true;
        }


        #endregion

        #region Service Invokes

        /// <summary>
        /// Looks up the DUC. For RVNT documents, a second call loads the descriptions used as the
        /// obligation-period items. If that result is not DescricoesSibalData, _descricoesSibal
        /// stays null.
        /// </summary>
        async Task<OutputData> InvokeReferenciaDUC(ReferenciaDUCData inputData)
        {
            var output = await ServiceManager.Current.Invoke<MelraTia.Core.Services.ReferenciaDUC>(inputData);

            if (output is DUCData ducData)
            {
                if (ducData.TipoRecolha.Equals(StatePaymentType.RVNT.ToString()))
                {
                    var inputSibal = new ObtemDescricoesSibalData
                    {
                        Tipo = (tipoDescricao)19
                    };
                    _descricoesSibal = await ServiceManager.Current.Invoke<MelraTia.Core.Services.ObtemDescricoesSibal>(inputSibal) as DescricoesSibalData;
                }
            }

            return output;
        }

        #endregion

        #region Show DUC data

        /// <summary>
        /// Adds the rows for the document's collection type, with unknown types shown as RV, and
        /// then moves the amount-range notice to the end. A handler is added to UpdateViewEvent on
        /// each call.
        /// </summary>
        void ShowDUCData()
        {
            if (IsRV)
            {
                ShowRV();
            }
            else if (IsRVN)
            {
                ShowRVN();
            }
            else if (IsRVNT)
            {
                ShowRVNT();
            }
            else
            {
                ShowRV();
            }

            AddMinMaxAmountDetailListEntry();
            UpdateViewEvent += async () => {
                // After a 500 ms delay, focus goes to the year field for RVNT documents whose
                // amount is already filled, otherwise to the amount field, and then the button
                // style is refreshed.
                await Task.Delay(500);

                if (IsInConsultingMode)
                {
                    return;
                }

                if (IsRVNT && !string.IsNullOrWhiteSpace(AmountListEntry.InputTextField.InputValue) && YearListEntry != null)
                {
                    YearListEntry.InputTextField.NeedsFocus();
                }
                else
                {
                    AmountListEntry.InputTextField.NeedsFocus();
                }

                UpdateConfirmButtonStyle();
            };

            UpdateView();
        }

        /// <summary>
        /// Creates the min/max notice once, with the formatted minimum and maximum as format
        /// arguments. It is then removed and re-added so that it is always the last row.
        /// </summary>
        public void AddMinMaxAmountDetailListEntry()
        {
            if (MinMaxAmountListEntry is null)
            {
                var amountClarificationText = string.Format(LanguageService["Controls_Label_lblDisclaimerAmountRangePagamentoEstado", string.Empty, TextResource.CONTROLS],
                    VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));
                MinMaxAmountListEntry = new VMListEntryDetail(amountClarificationText, 1, EntryDetailType.Warning);
            }

            if (DataList.List.Contains(MinMaxAmountListEntry))
            {
                DataList.List.Remove(MinMaxAmountListEntry);
            }
            DataList.List.Add(MinMaxAmountListEntry);
        }

        /// <summary>
        /// Locks the reference and appends the tax-type and date rows, reusing the existing entries
        /// if there are any. The date shown is the current date, not the document's deadline.
        /// </summary>
        void ShowRV()
        {
            ReferenceListEntry.InputTextField.Enable = false;

            if (TaxTypeListEntry is null)
            {
                TaxTypeListEntry = new VMListEntrySubtitle();
            }
            TaxTypeListEntry.TitleLabel.Text = LanguageService["Controls_Label_lblTipoImposto", "!Tipo de Imposto!", TextResource.CONTROLS];
            TaxTypeListEntry.SubtitleLabel.Text = _transactionDUC.DescImposto;

            if (DateListEntry is null)
            {
                DateListEntry = new VMListEntrySubtitle();
            }
            DateListEntry.TitleLabel.Text = LanguageService["Controls_Label_lblDUCData", "!Data!", TextResource.CONTROLS];
            DateListEntry.SubtitleLabel.Text = VMFormatter.Date(DateTime.Now);

            DataList.List.Add(TaxTypeListEntry);
            DataList.List.Add(DateListEntry);

            // The base amount row is created only once.
            if (AmountListEntry is null)
            {
                CreateAndAddAmountEntryList();
            }

            // With no fixed amount, the field stays editable; otherwise it is prefilled and
            // disabled.
            if (_transactionDUC.Montante == 0m || AmountListEntry is null)
            {
                return;
            }

            AmountListEntry.InputTextField.SetInputValueAmount(_transactionDUC.Montante);
            AmountListEntry.InputTextField.Enable = false;
        }

        /// <summary>
        /// The document's deadline, formatted for the payment request.
        /// </summary>
        string LimitDateString()
        {
            return VMFormatter.Date(_transactionDUC.DataLimite);
        }

        /// <summary>
        /// Builds the RV rows plus a new 9-digit NIF row. Both typing and reaching the limit
        /// refresh the confirm button.
        /// </summary>
        void ShowRVN()
        {
            ShowRV();
            var placeholder = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            NIFListEntry = new VMListEntryTextInput(LanguageService["Controls_Label_lblNif", "!NIF!", TextResource.CONTROLS], placeholder, PresentationTypeInput.Default);
            NIFListEntry.InputTextField.MaxCharacters = 9;
            NIFListEntry.InputTextField.KeyboardType = KeyboardInputType.StringNumbers;
            NIFListEntry.InputTextField.TextChangedEvent += () => UpdateConfirmButtonStyle();
            NIFListEntry.InputTextField.MaxCharactersReached += () => UpdateConfirmButtonStyle();

            DataList.List.Add(NIFListEntry);
        }

        /// <summary>
        /// Builds the RVN rows plus the obligation-period selector and the year row. It needs
        /// _descricoesSibal to be loaded; otherwise the dereference throws, and the catch in
        /// CallWebServiceSucceed resets the screen.
        /// </summary>
        void ShowRVNT()
        {
            ShowRVN();
            var placeholder = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];

            var obLabel = LanguageService["Controls_Label_lblObligationPeriod", "Período de obrigação", TextResource.CONTROLS];
            ObligationPeriodListEntry = new CAListEntryGenericSelector(obLabel, null, placeholder)
            {
                Items = new List<IVMSelectableItem>(_descricoesSibal.DescricoesSibal)
            };
            // Opening the selector hands its items to VMMultipleSelectionManager.
            ObligationPeriodListEntry.SelectedComponentEvent += () => VMMultipleSelectionManager.Items = ObligationPeriodListEntry.Items;
            ObligationPeriodListEntry.UpdateComponentEvent += () =>
            {
                UpdateConfirmButtonStyle();
            };
            DataList.List.Add(ObligationPeriodListEntry);

            var yearLabel = LanguageService["Controls_Label_lblAno", string.Empty, TextResource.CONTROLS];
            YearListEntry = new VMListEntryTextInput(yearLabel, placeholder, PresentationTypeInput.Default);
            // Four digits, matching the length check in ValidateRVNT.
            YearListEntry.InputTextField.MaxCharacters = 4;
            YearListEntry.InputTextField.KeyboardType = KeyboardInputType.StringNumbers;
            YearListEntry.InputTextField.TextChangedEvent += () =>
            {
                UpdateConfirmButtonStyle();
            };
            YearListEntry.InputTextField.MaxCharactersReached += () =>
            {
                UpdateConfirmButtonStyle();
            };
            DataList.List.Add(YearListEntry);
        }

        #endregion

        #region Service Callbacks
        
        /// <summary>
        /// Only a DUCData result changes state. A payment result only leads to the final refresh.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case DUCData value:
                {
                    try
                    {
                        // The DUC is stored first, because the type checks and ShowDUCData below
                        // read it.
                        _transactionDUC = value;
                        var type = StatePaymentType.RV;

                        if (IsRVN)
                        {
                            type = StatePaymentType.RVN;
                        }
                        else if (IsRVNT)
                        {
                            type = StatePaymentType.RVNT;
                        }

                        TransactionManager.Current.StatePaymentType = type;
                        ShowDUCData();

                        // The reference row is locked so the loaded DUC can't be changed without a
                        // new lookup.
                        ReferenceListEntry.IsEnable = false;
                        ReferenceListEntry.InputTextField.Enable = false;

                        // This refresh runs before the flag is set, so the one at the end of the
                        // method is the one that sees _inputtedDUCIsValid as true.
                        UpdateConfirmButtonStyle();
                        _inputtedDUCIsValid = true;
                    }
                    catch (Exception e)
                    {
                        // Any error while showing the document reverts to consulting mode and
                        // reports the failure.
                        _transactionDUC = null;
                        _descricoesSibal = null;
                        CallWebServiceFailed(e);
                        _inputtedDUCIsValid = false;
                    }
                    break;
                }
            }

            UpdateView();
            UpdateConfirmButtonStyle();
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Logs the failure to analytics. Clearing the state returns the screen to reference
            // lookup on the next GetInputData.
            base.CallWebServiceFailed(ex, invalidateApplication);
            EvreTor.Instance.AnalyticsService.ServiceCalledFailed($"{ex.Message} on {AnalyticsScreenName}", AnalyticsScreenName);
            _transactionDUC = null;
            _descricoesSibal = null;
        }

        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);
            // Same reset as the exception overload, logging the failing method name instead.
            EvreTor.Instance.AnalyticsService.ServiceCalledFailed($"{error.MethodName} on {AnalyticsScreenName}", AnalyticsScreenName);
            _transactionDUC = null;
            _descricoesSibal = null;
        }

        #endregion

        /// <summary>
        /// Shows the payment disclaimer as help and records the navigation to help in analytics.
        /// </summary>
        public override void ShowHelp()
        {
            var title = LanguageService["Ecra_Title_Ajuda", string.Empty, TextResource.MESSAGE];
            var message = LanguageService["Ecra_Message_DisclaimerPagamentoEstado", string.Empty, TextResource.MESSAGE];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.StatePaymentsNav, AnalyticsEvents.HelpNav);

            NavigationService.ShowHelp(title, message, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
        }
    }
}
