/*
 * Runs the form for a social security payment consultation: the account, the contributor number,
 * the payment nature, the rate-of-pay type, the year and the month. The constructor builds the
 * choice lists, `ViewDidLoad` builds the list entries, and `ViewWillAppear` adds or removes the
 * conditional entries based on the current selections. On confirm, `GetInputData` gathers every
 * field into a `PagamentoSegSocialData`, and `BuildErrorMessage` joins the validators' messages.
 * If there are errors an alert is shown; if not, the consultation service is called. A non-zero
 * amount in the response is stored as the consultation amount and the resume screen opens. The
 * button colour is recomputed on each field change through the same
 * `GetInputData`/`BuildErrorMessage` path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using meltania.Proxies;
using DorroVan;

namespace MelraTia.App
{
    public class SocialSecurityPaymentViewModel : BaseTransactionViewModel
    {
        /// <summary>
        /// Required length of both the contributor number and the employer beneficiary number. It
        /// is also set as the maximum input length for those fields, so the length check in
        /// validation only ever rejects numbers that are too short (for example 10 digits).
        /// </summary>
        private const int SsidLength = 11;

        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.SocialSecurityPaymentsNav;
            }
        }

        public VMListEntryTextInput SsListEntry { get; set; }

        public VMListEntryTextInput SsIdCompanyListEntry { get; set; }

        public CAListEntryPaymentsGenericSelector NatureListEntryMultiSelectionSelector { get; set; }

        public CAListEntryPaymentsGenericSelector RateOfPayListEntryMultiSelectionSelector { get; set; }

        public VMListEntryTextInput RateOfPayListEntryTextInput { get; set; }

        public CAListEntryPaymentsGenericSelector YearListEntryMultiSelectionSelector { get; set; }

        public CAListEntryPaymentsGenericSelector MonthListEntryMultiSelectionSelector { get; set; }

        public CAListEntryAmountTextInput MonthlyAmountListEntry { get; set; }

        public VMListEntryDetail TitleListEntry { get; set; }

        /// <summary>
        /// Three states. Null means the days/hours field has not been set up since the last reset;
        /// true means it is in days mode; false means hours mode. `AddMonthlyTextInput` compares
        /// this with the current rate-of-pay type to decide whether to clear the field.
        /// </summary>
        public bool? IsDaysSelected { get; set; }

        /// <summary>
        /// Set together with `IsDaysSelected` in `AddMonthlyTextInput` and reset to false when the
        /// days/hours field is removed in `ViewWillAppear`.
        /// </summary>
        public bool IsHourSelected { get; set; }

        /// <summary>
        /// The item lists below are built once in the constructor and given to the selectors by
        /// `CreateDataList`. `NeedsSSIdCompanyTextInput` also scans `PaymentNatures` directly.
        /// </summary>
        private List<IVMSelectableItem> PaymentNatures { get; set; }

        private List<IVMSelectableItem> RatesOfPay { get; set; }

        private List<IVMSelectableItem> Years { get; set; }

        private List<IVMSelectableItem> Months { get; set; }

        /// <summary>
        /// The lists must be created here before `ViewDidLoad` runs `CreateDataList`, because that
        /// method assigns them as the selectors' items.
        /// </summary>
        public SocialSecurityPaymentViewModel() : base(MelraTia.Core.ViewModels.Base.TransactionType.PagamentoSegurancaSocial)
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_PagamentoSS", string.Empty, TextResource.MENUS];

            CreatePaymentNatures();
            CreateRateOfPay();
            CreateYears();
            CreateMonths();
            // `Amount` and the shared `ConsultationAmount` start at zero so a value from an
            // earlier consultation is not carried into this one. `ViewDidLoad` resets them again.
            Amount = decimal.Zero;
            TransactionManager.Current.ConsultationAmount = decimal.Zero;
            HelpIconVisible = true;
        }

        /// <summary>
        /// Filled only from the consultation response in `CallWebServiceSucceed`. The request
        /// lambda copies it into the transaction data before the service call, so it carries the
        /// value held at that moment, which is zero on a first consultation.
        /// </summary>
        public decimal Amount { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Amount = decimal.Zero;
            TransactionManager.Current.ConsultationAmount = decimal.Zero;
            // Must run before `ViewWillAppear`, which dereferences the rate-of-pay selector that
            // this call creates.
            CreateDataList();
        }


        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("socialsecuritypayment");
            base.ViewWillAppear();

            // Incomplete-month and hourly rates need a days/hours field. When it is not needed,
            // both flags are reset and the field is set to null, so `GetInputData` falls back to
            // its fixed payment unit and the next `AddMonthlyTextInput` builds a new, empty field.
            if (NeedsMonthlyTextInput())
            {
                AddMonthlyTextInput();
            }
            else
            {
                IsDaysSelected = null;
                IsHourSelected = false;
                RemoveMonthlyTextInput();
                RateOfPayListEntryTextInput = null;
            }

            // The employer beneficiary field appears only for the nature found by
            // `NeedsSSIdCompanyTextInput`. On removal the entry object is kept, so its text is
            // still read by `GetInputData` and reappears if that nature is chosen again.
            if (NeedsSSIdCompanyTextInput())
            {
                AddSSIdCompanyTextInput();
            }
            else
            {
                if (DataList.List.Contains(SsIdCompanyListEntry))
                {
                    DataList.List.Remove(SsIdCompanyListEntry);
                }
            }

            // A complete-month rate needs a monthly remuneration amount. The entry is created only
            // when it is absent from the list, so an amount already typed survives repeated
            // appearances. Any other choice, or no choice, removes the entry and sets it to null.
            // `GetInputData` then skips the amount parse.
            var monthlyAmount = RateOfPayListEntryMultiSelectionSelector.SelectedItem as RateOfPay;

            if (monthlyAmount != null && RateOfPayListEntryMultiSelectionSelector.SelectedItem != null && !VMValidations.IsNullOrEmpty(RateOfPayListEntryMultiSelectionSelector.SelectedItem.Description) && monthlyAmount.Type.Equals(RateOfPayType.MensalMesCompleto))
            {
                if (!DataList.List.Contains(MonthlyAmountListEntry))
                {
                    MonthlyAmountListEntry = new CAListEntryAmountTextInput(LanguageService["Controls_Label_lblValorRemuneracaoMensal", "!Valor Remuneração Mensal!", TextResource.CONTROLS], LanguageService["Controls_Label_lblMontantePlaceholder", "0,00 €", TextResource.CONTROLS]);
                    MonthlyAmountListEntry.InputTextField.KeyboardType = KeyboardInputType.Decimal;
                    // Seven characters of raw input. After `GetInputData` divides by 100,
                    // "9999999" becomes 99999.99.
                    MonthlyAmountListEntry.InputTextField.MaxCharacters = 7;
                    // Placed directly below the rate-of-pay selector, so it sits next to the
                    // choice that made it appear.
                    VMDataListUtils.InsertBelow(DataList.List, MonthlyAmountListEntry, RateOfPayListEntryMultiSelectionSelector);
                }
            }
            else
            {
                DataList.List.Remove(MonthlyAmountListEntry);
                MonthlyAmountListEntry = null;
            }

            // Refreshes the view after the list has been added to or removed from.
            UpdateView();
        }

        /// <summary>
        /// The click handler repeats the validation that colours the button. So a gray button still
        /// responds, and it shows the collected messages instead of calling the service.
        /// </summary>
        public override void BuildConfirmButton(TransactionType transactionType)
        {
            ConfirmButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnConfirmar", string.Empty, TextResource.CONTROLS],
                OnClick = () =>
                {
                    InputData inputData = GetInputData();

                    string errorMessages = BuildErrorMessage(inputData);

                    if (!string.IsNullOrEmpty(errorMessages))
                    {
                        // Prevents stacked alerts. The flag is set after the alert is shown and
                        // cleared only by the alert's dismiss callback, so taps while an alert is
                        // open return at once.
                        if (_isShowingInvalidInput)
                        {
                            return Task.CompletedTask;
                        }

                        string neutralButtonText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                        AlertsService.ShowAlert(LanguageService["dialog_title_atencao", string.Empty, TextResource.ECRAS], errorMessages, neutralButtonText, () => { _isShowingInvalidInput = false; }, true);

                        _isShowingInvalidInput = true;

                        return Task.CompletedTask;
                    }
                    else
                    {
                        // Copies every field except `amount` into the consultation request. The
                        // full `pagSegSocData` is kept separately as the transaction data.
                        var pagSegSocData = inputData as PagamentoSegSocialData;
                        var consultaData = new ConsultaPagamentoSegSocialData()
                        {
                            account = pagSegSocData.account,
                            paymentType = pagSegSocData.paymentType,
                            ssId = pagSegSocData.ssId,
                            yearPayment = pagSegSocData.yearPayment,
                            monthPayment = pagSegSocData.monthPayment,
                            paymentFrequenceType = pagSegSocData.paymentFrequenceType,
                            paymentUnit = pagSegSocData.paymentUnit,
                            monthlyRemunerationValue = pagSegSocData.monthlyRemunerationValue,
                            paymentDescription = pagSegSocData.paymentDescription,
                            paymentFrequenceDescription = pagSegSocData.paymentFrequenceDescription,
                            ssIdCompany = pagSegSocData.ssIdCompany
                        };

                        // Runs the call off the calling thread. `ServiceCalled` names the service
                        // before `CallWebService` wraps the invocation.
                        return Task.Run(async () =>
                        {
                            ServiceCalled = "ConsultaPagamentosSegSocial";
                            await CallWebService(async () =>
                            {
                                // Both the amount and `TransactionData` are set inside the lambda
                                // before the await, so they are already stored even if the
                                // invocation fails.
                                pagSegSocData.amount = Amount;

                                TransactionManager.Current.TransactionData = pagSegSocData;

                                var outputData = await ServiceManager.Current.Invoke<ConsultaPagamentosSegSocial>(consultaData);
                                return outputData;
                            }, true, "");
                        }
                        );
                    }
                }
            };
        }

        public override InputData GetInputData()
        {
            // The year is sent as the selected item's `Description` text, not as a number.
            var selectedYear = YearListEntryMultiSelectionSelector.SelectedItem;

            // With no days/hours field (complete month, or nothing selected yet) the payment unit
            // is the fixed "001". Otherwise it is the raw typed text, which may be empty and is
            // then rejected by `ValidateRateOfPayInput`.
            string currPaymentUnit = RateOfPayListEntryTextInput == null ? "001" : RateOfPayListEntryTextInput.InputTextField.InputValue;

            double currRemunMensalValue = 0;

            var monthlyAmount = RateOfPayListEntryMultiSelectionSelector.SelectedItem as RateOfPay;

            // Parsed only for a complete-month rate. The raw digits are divided by 100, so
            // "150000" becomes 1500. Any exception, such as empty text or a null entry, is
            // swallowed and leaves the value at 0.
            if (monthlyAmount != null && monthlyAmount.Type.Equals(RateOfPayType.MensalMesCompleto))
            {
                try
                {
                    currRemunMensalValue = double.Parse(MonthlyAmountListEntry.InputTextField.InputValue) / 100;
                }
                catch (Exception)
                {
                }
            }

            // Each selector value is null when nothing is chosen or the item has another type. The
            // matching validator in `BuildErrorMessage` then reports the field as missing.
            var pagSegSocData = new PagamentoSegSocialData()
            {
                account = ListEntryAccountSelector.SelectedAccountNumber,
                paymentType = (NatureListEntryMultiSelectionSelector.SelectedItem as PaymentNature) != null ? (NatureListEntryMultiSelectionSelector.SelectedItem as PaymentNature).InputValue : null,
                ssId = SsListEntry.InputTextField.InputValue,
                yearPayment = selectedYear != null ? selectedYear.Description : null,
                monthPayment = (MonthListEntryMultiSelectionSelector.SelectedItem as Month) != null ? (MonthListEntryMultiSelectionSelector.SelectedItem as Month).InputValue : null,
                paymentFrequenceType = (RateOfPayListEntryMultiSelectionSelector.SelectedItem as RateOfPay) != null ? (RateOfPayListEntryMultiSelectionSelector.SelectedItem as RateOfPay).InputValue : null,
                paymentUnit = currPaymentUnit,
                ssIdCompany = SsIdCompanyListEntry?.InputTextField?.InputValue ?? string.Empty
            };

            // Zero leaves `monthlyRemunerationValue` at its default, so a typed "0" and unparsable
            // text are sent the same way.
            if (currRemunMensalValue != 0)
            {
                pagSegSocData.monthlyRemunerationValue = (decimal)currRemunMensalValue;
            }

            return pagSegSocData;
        }

        /// <summary>
        /// A zero amount in the response keeps the user on this screen with no navigation. A
        /// non-zero amount is stored as the shared consultation amount before the analytics event
        /// and the move to the resume screen.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            var socialSecurityPaymentResponse = output as ConsultaPagamentoSegSocialOutputData;
            Amount = socialSecurityPaymentResponse.amount;
            if (Amount != decimal.Zero)
            {
                TransactionManager.Current.ConsultationAmount = Amount;
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.SocialSecurityPaymentsNav, AnalyticsEvents.SocialSecurityPaymentsResumeNav);
                NavigationService.GoToSocialSecurityPaymentsResume();
            }
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            // The same "mandatory" label is used as the placeholder for every required field
            // below.
            string requiredMandatoryField = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];

            // Entries are added in display order. The conditional entries are later placed with
            // `InsertBelow` relative to the nature and rate-of-pay selectors, so those selectors
            // must already be in the list.
            ListEntryAccountSelector = new MelraTia.ViewModels.CAListEntryAccountSelector();
            DataList.List.Add(ListEntryAccountSelector);

            // cria título
            var paymentDataCaption = LanguageService["Controls_Label_lblDadosPagamento", string.Empty, TextResource.CONTROLS];
            TitleListEntry = new VMListEntryDetail(paymentDataCaption, 1, EntryDetailType.Default);
            DataList.List.Add(TitleListEntry);

            // cria Nº de Contribuinte da Segurança Social
            var ssIdCaption = LanguageService["Controls_Label_lblSegurancaSocial", string.Empty, TextResource.CONTROLS];
            string ssIdPlaceholder = requiredMandatoryField;
            SsListEntry = new VMListEntryTextInput(ssIdCaption, ssIdPlaceholder);
            SsListEntry.InputTextField.KeyboardType = KeyboardInputType.Decimal;
            SsListEntry.InputTextField.MaxCharacters = SsidLength;
            // Both reaching the 11-character limit and any text change recompute the button
            // colour, so it turns green as soon as the last digit is typed.
            SsListEntry.InputTextField.MaxCharactersReached = () => UpdateConfirmButtonStyle();
            SsListEntry.InputTextField.TextChangedEvent += () => UpdateConfirmButtonStyle();
            DataList.List.Add(SsListEntry);

            // cria Natureza de Pagamento
            var paymentNatureCaption = LanguageService["Controls_NaturezaPagamento_SpinnerPrompt", string.Empty, TextResource.CONTROLS];
            string paymentNaturePlaceholder = requiredMandatoryField;
            NatureListEntryMultiSelectionSelector = new CAListEntryPaymentsGenericSelector(paymentNatureCaption, null, paymentNaturePlaceholder) { Items = PaymentNatures };
            // The selector's update event re-evaluates the button after a choice, since the choice
            // can change which validators pass.
            NatureListEntryMultiSelectionSelector.UpdateComponentEvent += () => UpdateConfirmButtonStyle();
            DataList.List.Add(NatureListEntryMultiSelectionSelector);

            // cria Tipo de Remuneração
            var rateOfPayCaption = LanguageService["Controls_Label_lblTipoRemuneracao", string.Empty, TextResource.CONTROLS];
            string rateOfPayPlaceholder = requiredMandatoryField;
            RateOfPayListEntryMultiSelectionSelector = new CAListEntryPaymentsGenericSelector(rateOfPayCaption, null, rateOfPayPlaceholder) { Items = RatesOfPay };
            RateOfPayListEntryMultiSelectionSelector.UpdateComponentEvent += () => UpdateConfirmButtonStyle();
            DataList.List.Add(RateOfPayListEntryMultiSelectionSelector);

            // cria titulo Periodo
            var periodCaption = LanguageService["Controls_Label_lblPeriodo", string.Empty, TextResource.CONTROLS];
            var periodTitleListEntry = new VMListEntryDetail(periodCaption, 1, EntryDetailType.Default);
            DataList.List.Add(periodTitleListEntry);

            // cria Ano
            var yearCaption = LanguageService["Controls_Label_lblAno", string.Empty, TextResource.CONTROLS];
            string yearPlaceholder = requiredMandatoryField;
            YearListEntryMultiSelectionSelector = new CAListEntryPaymentsGenericSelector(yearCaption, null, yearPlaceholder) { Items = Years };
            YearListEntryMultiSelectionSelector.UpdateComponentEvent += () => UpdateConfirmButtonStyle();
            DataList.List.Add(YearListEntryMultiSelectionSelector);

            // cria mês
            var monthCaption = LanguageService["Controls_Label_lblMes", string.Empty, TextResource.CONTROLS];
            string monthPlaceholder = requiredMandatoryField;
            MonthListEntryMultiSelectionSelector = new CAListEntryPaymentsGenericSelector(monthCaption, null, monthPlaceholder) { Items = Months };
            MonthListEntryMultiSelectionSelector.UpdateComponentEvent += () => UpdateConfirmButtonStyle();
            DataList.List.Add(MonthListEntryMultiSelectionSelector);

            // Starting from null makes the first `AddMonthlyTextInput` clear the days/hours field
            // and apply its maximum length.
            IsDaysSelected = null;

            UpdateView();
        }

        public override bool UpdateConfirmButtonStyle()
        {
            // `ValidateFields` always returns true here, so the colour depends only on
            // `ValidateFieldsForButtonStyle`. Green means `BuildErrorMessage` returned no text for
            // freshly gathered input.
            return (ValidateFields(GetInputData()) && ValidateFieldsForButtonStyle()) ? MakeButtonGreen() : MakeButtonGray();
        }

        /// <summary>
        /// Looks up the description of the domestic-worker nature and compares it with the selected
        /// item's description. With no selection or no selector, the result is false.
        /// </summary>
        private bool NeedsSSIdCompanyTextInput()
        {
            string serviceType = string.Empty;
            foreach (var type in PaymentNatures)
            {
                var currType = type as PaymentNature;
                if (currType.Type == PaymentNatureType.TrabalhadoresServiçoDomestico)
                {
                    serviceType = currType.Description;
                    break;
                }

            }
            return NatureListEntryMultiSelectionSelector?.SelectedItem?.Description.Equals(serviceType) ?? false;
        }

        public override bool ValidateAmountBetweenMinMax(double currAmount)
        {
            return true;
        }

        public override bool ValidateFieldsForButtonStyle()
        {
            var inputData = GetInputData();

            // `GetInputData` in this class always returns an object, so in practice the result
            // depends only on whether the error message is blank.
            if (inputData != null)
            {
                string errorMessage = BuildErrorMessage(inputData);

                if (string.IsNullOrWhiteSpace(errorMessage))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each validator returns either an empty string or one message ending in "\n". The
        /// concatenation is empty exactly when all pass. The call order here sets the line order in
        /// the alert.
        /// </summary>
        public override string BuildErrorMessage(InputData inputData)
        {
            string errorMessage = string.Empty;

            // The validators dereference this without a null check, so callers must pass the
            // `PagamentoSegSocialData` built by `GetInputData`.
            var inputDataPagamentoSS = inputData as PagamentoSegSocialData;

            errorMessage += ValidatessId(inputDataPagamentoSS);

            errorMessage += ValidatePaymentType(inputDataPagamentoSS);

            errorMessage += ValidateRateOfPay(inputDataPagamentoSS);

            errorMessage += ValidateRateOfPayInput(inputDataPagamentoSS);

            errorMessage += ValidateYear(inputDataPagamentoSS);

            errorMessage += ValidateMonth(inputDataPagamentoSS);

            errorMessage += ValidateSSIdCompany(inputDataPagamentoSS);

            return errorMessage;
        }

        public override PreProcessedOperationType FrequentType { get; protected set; }


        public string ValidatePaymentType(PagamentoSegSocialData inputData)
        {
            return VMValidations.IsNullOrEmpty(inputData.paymentType) ? LanguageService["Ecra_Message_NaturezaPagamentoObrigatoria", string.Empty, TextResource.MESSAGE] + "\n" : string.Empty;
        }

        public string ValidateRateOfPay(PagamentoSegSocialData inputData)
        {
            return VMValidations.IsNullOrEmpty(inputData.paymentFrequenceType) ? LanguageService["Ecra_Message_TipoRemuneracao_Obrigatoria", "O campo 'Tipo de Remuneração' é obrigatório", TextResource.MESSAGE] + "\n" : string.Empty;
        }

        /// <summary>
        /// The rate type is read from the selector, while the value comes from `paymentUnit`. Days
        /// must be an integer from 1 to 29 and hours from 30 to 172, inclusive. For example "29"
        /// passes as days but fails as hours. For a complete month the check is skipped, so the
        /// fixed "001" is never tested.
        /// </summary>
        public string ValidateRateOfPayInput(PagamentoSegSocialData inputData)
        {
            var entry = RateOfPayListEntryMultiSelectionSelector.SelectedItem;
            var selectedRateOfPay = entry as RateOfPay;

            if (selectedRateOfPay != null)
            {
                if (selectedRateOfPay.Type == RateOfPayType.MensalMesIncompleto)
                {
                    string currInput = inputData.paymentUnit;
                    bool intParse = int.TryParse(currInput, out int days);
                    if (VMValidations.IsNullOrEmpty(currInput) || !intParse || days < 1 || days > 29)
                    {
                        return LanguageService["Ecra_Message_NrDiasInvalido", string.Empty, TextResource.MESSAGE] + "\n";
                    }
                }
                else if (selectedRateOfPay.Type == RateOfPayType.Horaria)
                {
                    string currInput = inputData.paymentUnit;
                    bool intParse = int.TryParse(currInput, out int hours);
                    if (VMValidations.IsNullOrEmpty(currInput) || !intParse || hours < 30 || hours > 172)
                    {
                        return LanguageService["Ecra_Message_NrHorasInvalido", string.Empty, TextResource.MESSAGE] + "\n";
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns only the first failing message. Empty input reports the field as mandatory, and
        /// any other length than 11 reports the size.
        /// </summary>
        public string ValidatessId(PagamentoSegSocialData inputData)
        {
            if (VMValidations.IsNullOrEmpty(inputData.ssId))
            {
                return LanguageService["Ecra_Message_NrSegurancaSocialObrigatoria", string.Empty, TextResource.MESSAGE] + "\n";
            }

            if (inputData.ssId.Length != SsidLength)
            {
                return LanguageService["Ecra_Message_NrSegurancaSocial_Tamanho", string.Empty, TextResource.MESSAGE] + "\n";
            }

            return string.Empty;
        }

        public string ValidateYear(PagamentoSegSocialData inputData)
        {
            return VMValidations.IsNullOrEmpty(inputData.yearPayment) ? LanguageService["Ecra_Message_AnoPagamentoObrigatorio", string.Empty, TextResource.MESSAGE] + "\n" : string.Empty;
        }

        public string ValidateMonth(PagamentoSegSocialData inputData)
        {
            return VMValidations.IsNullOrEmpty(inputData.monthPayment) ? LanguageService["Ecra_Message_MesPagamentoObrigatorio", string.Empty, TextResource.MESSAGE] + "\n" : string.Empty;
        }

        /// <summary>
        /// Applies only while the domestic-worker nature is selected. An empty value passes, so the
        /// field is optional, and any non-empty value must be exactly 11 characters.
        /// </summary>
        public string ValidateSSIdCompany(PagamentoSegSocialData inputData)
        {
            if (!NeedsSSIdCompanyTextInput())
            {
                return string.Empty;
            }

            if (VMValidations.IsNullOrEmpty(inputData.ssIdCompany))
            {
                return string.Empty;
            }

            if (inputData.ssIdCompany.Length != SsidLength)
            {
                return LanguageService["Ecra_Message_NrBeneficiarioEntidadePatronal_Tamanho", "Por favor indique um número de Beneficiário válido (11 dígitos)", TextResource.MESSAGE] + "\n";
            }

            return string.Empty;
        }

        /// <summary>
        /// The amount is not typed on this screen; it comes from the consultation response. So both
        /// amount checks are neutral here (null message, always in range).
        /// </summary>
        public override string ValidateAmount(double? amount)
        {
            return null;
        }

        /// <summary>
        /// True for the incomplete-month and hourly rates. False for a complete month or when
        /// nothing is selected.
        /// </summary>
        public bool NeedsMonthlyTextInput()
        {
            var selectedRateOfPay = RateOfPayListEntryMultiSelectionSelector.SelectedItem as RateOfPay;

            if (selectedRateOfPay != null && !selectedRateOfPay.Type.Equals(RateOfPayType.MensalMesCompleto))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The field is created once. Each handler is detached before it is attached, so repeated
        /// calls never add a handler twice. This works because a named method gives equal
        /// delegates, unlike a new lambda.
        /// </summary>
        public void AddMonthlyTextInput()
        {
            if (RateOfPayListEntryTextInput == null)
            {
                RateOfPayListEntryTextInput = new VMListEntryTextInput("", "");
                RateOfPayListEntryTextInput.InputTextField.KeyboardType = KeyboardInputType.Decimal;
                RateOfPayListEntryTextInput.InputTextField.TextChangedEvent -= UpdateConfirmButtonStyleAction;
                RateOfPayListEntryTextInput.InputTextField.TextChangedEvent += UpdateConfirmButtonStyleAction;
                RateOfPayListEntryTextInput.InputTextField.MaxCharactersReached -= UpdateConfirmButtonStyleAction;
                RateOfPayListEntryTextInput.InputTextField.MaxCharactersReached += UpdateConfirmButtonStyleAction;
                RateOfPayListEntryTextInput.InputTextField.UpdateTextEvent -= UpdateConfirmButtonStyleAction;
                RateOfPayListEntryTextInput.InputTextField.UpdateTextEvent += UpdateConfirmButtonStyleAction;
            }

            string currText;
            int maxCharacters;

            var selectedRateOfPay = RateOfPayListEntryMultiSelectionSelector.SelectedItem as RateOfPay;
            // Days mode allows 2 characters (enough for 29) and hours mode allows 3 (enough for
            // 172). Any other selection falls through to the hours label.
            if (selectedRateOfPay != null && selectedRateOfPay.Type == RateOfPayType.MensalMesIncompleto)
            {
                currText = LanguageService["Controls_Label_lblNrDias_Colon", string.Empty, TextResource.CONTROLS] + "\n";
                maxCharacters = 2;
            }
            else
            {
                currText = LanguageService["Controls_Label_lblNrHoras_Colon", string.Empty, TextResource.CONTROLS] + "\n";
                maxCharacters = 3;
            }

            string placeholder = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];

            RateOfPayListEntryTextInput.TitleLabel.Text = currText;
            RateOfPayListEntryTextInput.InputTextField.PlaceHolder = placeholder;
            
            var monthlyAmount = RateOfPayListEntryMultiSelectionSelector.SelectedItem as RateOfPay;
            // Clears the text and applies the new maximum length only on the first setup or when
            // switching between days and hours. For example, "15" typed as days is cleared when
            // the user switches to hourly, but kept when the same rate is chosen again.
            if (monthlyAmount != null && (IsDaysSelected == null || IsDaysSelected != (monthlyAmount.Type == RateOfPayType.MensalMesIncompleto)))
            {
                RateOfPayListEntryTextInput.InputTextField.Text = "";
                RateOfPayListEntryTextInput.InputTextField.InputValue = "";
                RateOfPayListEntryTextInput.InputTextField.MaxCharacters = maxCharacters;
            }

            if (monthlyAmount != null)
            {
                // Recorded after the comparison above so the next call can detect a mode switch.
                IsDaysSelected = monthlyAmount.Type == RateOfPayType.MensalMesIncompleto;
                IsHourSelected = monthlyAmount.Type == RateOfPayType.Horaria;
            }

            // Inserted below the rate-of-pay selector the first time. Afterwards it is only
            // refreshed so the new label and placeholder show.
            if (!DataList.List.Contains(RateOfPayListEntryTextInput))
            {
                VMDataListUtils.InsertBelow(DataList.List, RateOfPayListEntryTextInput, RateOfPayListEntryMultiSelectionSelector);
            }
            else
            {
                RateOfPayListEntryTextInput.UpdateComponent();
            }
        }

        public void AddSSIdCompanyTextInput()
        {
            if (SsIdCompanyListEntry == null)
            {
                string titleLabel = LanguageService["Controls_Label_SSIdCompany", "!Nº de Beneficiário de Entidade Patronal!", TextResource.CONTROLS];
                SsIdCompanyListEntry = new VMListEntryTextInput(titleLabel, "");
                SsIdCompanyListEntry.InputTextField.KeyboardType = KeyboardInputType.Decimal;
                SsIdCompanyListEntry.InputTextField.MaxCharacters = SsidLength;
                // Assigned with `=`, so it replaces any earlier handler. The text-change handler
                // is detached and reattached to avoid duplicates.
                SsIdCompanyListEntry.InputTextField.MaxCharactersReached = UpdateConfirmButtonStyleAction;
                SsIdCompanyListEntry.InputTextField.TextChangedEvent -= UpdateConfirmButtonStyleAction;
                SsIdCompanyListEntry.InputTextField.TextChangedEvent += UpdateConfirmButtonStyleAction;
            }

            if (!DataList.List.Contains(SsIdCompanyListEntry))
            {
                // Placed directly below the nature selector that made it appear.
                VMDataListUtils.InsertBelow(DataList.List, SsIdCompanyListEntry, NatureListEntryMultiSelectionSelector);
            }
            else
            {
                SsIdCompanyListEntry.UpdateComponent();
            }
        }

        /// <summary>
        /// Only takes the entry out of the list. The caller decides whether to discard the
        /// instance.
        /// </summary>
        public void RemoveMonthlyTextInput()
        {
            if (RateOfPayListEntryTextInput != null)
            {
                DataList.List.Remove(RateOfPayListEntryTextInput);
            }
            UpdateView();
        }

        private void CreatePaymentNatures()
        {
            // The domestic-worker nature is the one `NeedsSSIdCompanyTextInput` searches for to
            // decide if the employer number is shown.
            PaymentNatures = new List<IVMSelectableItem>()
            {
                new PaymentNature()
                {
                    Type = PaymentNatureType.TrabalhadoresServiçoDomestico
                },
                new PaymentNature()
                {
                    Type = PaymentNatureType.TrabalhadoresIndependentes
                },
                new PaymentNature()
                {
                    Type = PaymentNatureType.SeguroSocialVoluntario
                }

            };
        }

        private void CreateRateOfPay()
        {
            // `ViewWillAppear`, `AddMonthlyTextInput` and `ValidateRateOfPayInput` each branch on
            // these three rate types.
            RatesOfPay = new List<IVMSelectableItem>()
            {
                new RateOfPay()
                {
                   Type = RateOfPayType.MensalMesCompleto
                },
                new RateOfPay()
                {
                    Type = RateOfPayType.MensalMesIncompleto
                },
                new RateOfPay()
                {
                    Type = RateOfPayType.Horaria
                }
            };
        }

        private void CreateYears()
        {
            // Gives the current year and the five before it, newest first. For current year Y the
            // list is Y, Y-1, …, Y-5. It is computed once when the view model is built.
            int currYear = DateTime.Now.Year;
            Years = new List<IVMSelectableItem>();
            for (var i = 0; i < 6; i++)
            {
                Years.Add(new Year() { Year_ = currYear - i });
            }
        }

        private void CreateMonths()
        {
            Months = new List<IVMSelectableItem>();
            // Month numbers 1 to 12, in calendar order.
            for (var i = 0; i < 12; i++)
            {
                Months.Add(new Month() { Month_ = i + 1 });
            }
        }

        /// <summary>
        /// Wraps the bool-returning method as a void method so it can be detached with `-=`, which
        /// lambdas created anew each time cannot be.
        /// </summary>
        private void UpdateConfirmButtonStyleAction()
        {
            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Always true. All field checks are done by the message-based validators in
        /// `BuildErrorMessage`.
        /// </summary>
        public override bool ValidateFields(InputData inputData)
        {
            return true;
        }

        public override void ShowHelp()
        {
            string title = LanguageService["Ecra_Title_Ajuda", string.Empty, TextResource.MESSAGE];
            string message = LanguageService["Ecra_Message_DisclaimerPagamentoSegurancaSocial", string.Empty, TextResource.MESSAGE];
            // The analytics event is sent before the help screen is shown.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.SocialSecurityPaymentsNav, AnalyticsEvents.HelpNav);
            NavigationService.ShowHelp(title, message, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
        }
    }
}
