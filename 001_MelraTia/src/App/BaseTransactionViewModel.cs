/*
 * Drives transaction entry screens by building a confirm button, an amount input row, an
 * available-balance row and an optional operations section with frequents and personal-list
 * buttons inside the inherited DataList. Subclasses supply GetInputData and ValidateFields. Typing
 * in the amount field restyles the confirm button through UpdateConfirmButtonStyle. Tapping
 * confirm runs BuildErrorMessage, then either shows one alert or stores the input on
 * TransactionManager.Current and opens the resume screen for the constructor's transaction type.
 * Static DataToFill and BeneficiaryToFill carry prefill data into the next screen that appears,
 * and static flags on MultiSelectionViewModel carry filter state to the frequents list.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.Core;
using MelraTia.Core.Application;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.App
{
    public abstract class BaseTransactionViewModel : BrilaTia
    {
        /// <summary>
        /// True while an invalid-input alert is open. The confirm action checks it so repeated taps
        /// don't stack alerts, and the alert's dismiss callback sets it back to false.
        /// </summary>
        public bool _isShowingInvalidInput;

        public VMListEntrySubtitleInline AvailableBalanceListEntry { get; set; }

        public CAListEntryAccountSelector ListEntryAccountSelector { get; set; }

        public CAListEntryAmountTextInput AmountListEntry { get; set; }

        public VMUIComponentButton ConfirmButton { get; set; }

        public VMListEntryDetail OperationsTitleListEntry { get; set; }
        public VMListEntryTwoButton FrequentsAuthenticatedTwoButtonListEntry { get; set; }

        /// <summary>
        /// Static, so a value set from any screen is picked up by whichever transaction view model
        /// appears next; ViewWillAppear passes it to the fill methods, whose base versions set it
        /// back to null.
        /// </summary>
        public static BeneficiaryData BeneficiaryToFill { get; set; }
        public static PreProcessedOperationsDataItem DataToFill { get; set; }

        /// <summary>
        /// Copied into FrequentViewModel.TemplateId by both operation buttons before navigating to
        /// the frequents list.
        /// </summary>
        public virtual meltania.Proxies.PreProcessedOperationType FrequentType { get; protected set; }

        /// <summary>
        /// Read by ValidateAmount for the error text and by ValidateAmountBetweenMinMax for the
        /// button style; both checks accept a value equal to either bound.
        /// </summary>
        protected double MinAmountValue { get; set; }

        protected double MaxAmountValue { get; set; }

        /// <summary>
        /// The confirm action captures transactionType, so it stays fixed for this instance, and
        /// the shared transaction manager is reset on every construction.
        /// </summary>
        protected BaseTransactionViewModel(TransactionType transactionType)
        {
            BackNavigationEnable = true;
            BuildConfirmButton(transactionType);
            ResetTransactionManager();
        }

        /// <summary>
        /// async void: the base call and the account selector refresh run at once, while everything
        /// after the balance request, including prefill and UpdateView, runs only once that request
        /// finishes.
        /// </summary>
        public override async void ViewWillAppear()
        {
            base.ViewWillAppear();

            if (ListEntryAccountSelector != null)
            {
                ListEntryAccountSelector.UpdateComponent();
            }
            
            // Fails if no account is selected or the balance request fails; the failure is caught
            // and the balance row is then left out.
            SaldoData saldoData = null;
            try
            {
                saldoData = await BalanceManager.GetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber);
            }
            catch (Exception)
            {

            }

            // A balance row from an earlier appearance is removed first so repeated appearances
            // don't add duplicates; a fresh row is built only when the request returned data.
            if (DataList.List.Contains(AvailableBalanceListEntry))
            {
                AvailableBalanceListEntry.SubtitleLabel.TextColor = VMColor.CAMainDarkGreen;
                DataList.List.Remove(AvailableBalanceListEntry);
            }
            if (saldoData != null)
            {
                //Assign variable values
                string availableBalance = LanguageService["Controls_Label_lblSaldoAutorizado", string.Empty, TextResource.CONTROLS];

                AvailableBalanceListEntry = new VMListEntrySubtitleInline(availableBalance, VMFormatter.ToAmountFormat(saldoData.authorizedBalance), SubtitleInlineType.Value, null);
                AvailableBalanceListEntry.SubtitleLabel.TextColor = VMColor.CAMainDarkGreen;

                // Placed directly below the account selector, so the balance sits beside the
                // account it was fetched for.
                VMDataListUtils.InsertBelow(DataList.List, AvailableBalanceListEntry, ListEntryAccountSelector);
            }

            if (DataToFill != null)
            {
                FillWithData(DataToFill);
            }

            if (BeneficiaryToFill != null)
            {
                FillWithBeneficiary(BeneficiaryToFill);
            }

            // Runs after both prefill calls, so one refresh shows the balance row and any filled
            // fields.
            UpdateView();
        }

        private void ResetTransactionManager() => TransactionManager.Current.Reset();

        /// <summary>
        /// Read both when the button is restyled and when confirm is tapped, so it reflects the
        /// fields at that moment.
        /// </summary>
        public abstract InputData GetInputData();

        /// <summary>
        /// Only affects the confirm button colour; the confirm action itself decides through
        /// BuildErrorMessage.
        /// </summary>
        public abstract bool ValidateFields(InputData inputData);

        /// <summary>
        /// The null and membership checks make this a no-op when the entries were never built or
        /// were already removed.
        /// </summary>
        public void RemoveOperationEntries()
        {
            if (OperationsTitleListEntry != null && DataList.List.Contains(OperationsTitleListEntry))
            {
                DataList.List.Remove(OperationsTitleListEntry);
            }

            if (FrequentsAuthenticatedTwoButtonListEntry != null && DataList.List.Contains(FrequentsAuthenticatedTwoButtonListEntry))
            {
                DataList.List.Remove(FrequentsAuthenticatedTwoButtonListEntry);
            }
        }

        /// <summary>
        /// Entries are created once and reused, and each is inserted only when absent, so repeated
        /// calls keep a single copy in the order title, two-button row, entryBelow.
        /// </summary>
        public void BuildOperationsEntries(VMListEntry entryBelow)
        {
            if (OperationsTitleListEntry == null)
            {
                OperationsTitleListEntry = new VMListEntryDetail(LanguageService["Controls_Title_lblOperations", "!Operações!", Core.Language.TextResource.CONTROLS],
                    1,
                    EntryDetailType.SectionSeparator);
            }

            if (!DataList.List.Contains(OperationsTitleListEntry))
            {
                VMDataListUtils.InsertAbove(DataList.List, OperationsTitleListEntry, entryBelow);
            }

            if (FrequentsAuthenticatedTwoButtonListEntry == null)
            {
                // Each button starts its action on a thread-pool task and hands that Task back to
                // the button.
                FrequentsAuthenticatedTwoButtonListEntry = new VMListEntryTwoButton
                {
                    Type = VMListEntryTwoButton.TwoButtonType.Buttons,
                    OneButton = new VMUIComponentButton
                    {
                        Text = LanguageService["Ecra_Title_Frequentes", "!FREQUENTES!", TextResource.ECRAS].ToUpper(),
                        BackgroundColor = VMColor.Transparent,
                        TextColor = VMColor.CADarkGray,
                        OnClick = () => Task.Run(() => FrequentButtonAction())
                    },
                    TwoButton = new VMUIComponentButton
                    {
                        Text = LanguageService["Ecra_Title_ListaPessoalTransaccoesFinanceiras", "!Lista Pessoal de Transacções Financeiras!", TextResource.ECRAS].ToUpper(),
                        BackgroundColor = VMColor.Transparent,
                        TextColor = VMColor.CADarkGray,
                        OnClick = () => Task.Run(() => PreAuthButtonAction())
                    }
                };
            }

            if (!DataList.List.Contains(FrequentsAuthenticatedTwoButtonListEntry))
            {
                VMDataListUtils.InsertBelow(DataList.List, FrequentsAuthenticatedTwoButtonListEntry, OperationsTitleListEntry);
            }
        }

        public virtual void BuildConfirmButton(TransactionType transactionType)
        {
            // Returning a completed task from this Func means nothing further runs when validation fails.
            Func<Task> confirmButtonAction = () =>
            {
                EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Business, AnalyticsEvents.TransactionConfirmButtonOnclick);
                ConfirmButton.UpdateComponent();

                InputData inputData = GetInputData();

                // BuildErrorMessage returns an empty string when the input passes; any text, even
                // a lone newline, counts as an error here.
                string errorMessage = BuildErrorMessage(inputData);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    if (!_isShowingInvalidInput)
                    {
                        string buttonLabel = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                        AlertsService.ShowAlert(LanguageService["dialog_title_atencao", string.Empty, TextResource.ECRAS], errorMessage, buttonLabel, () => _isShowingInvalidInput = false);
                        _isShowingInvalidInput = true;
                    }
                    return Task.CompletedTask;
                }

                // Storing the input and navigating run together on a background task; a
                // transaction type with no case throws ArgumentOutOfRangeException inside that
                // task, faulting the returned Task.
                return Task.Run(() =>
                {
                    TransactionManager.Current.TransactionData = inputData;

                    switch (transactionType)
                    {
                        case TransactionType.CarregamentoTelemovel:
                            NavigationService.GoToCellphonePaymentResume();
                            break;
                        case TransactionType.TransferenciaEntreContasCA:
                            NavigationService.GoToJalriRoResume();
                            break;
                        case TransactionType.TransferenciaInterbancaria:
                            NavigationService.GoToInterBankTransferResume();
                            break;
                        case TransactionType.PagamentoServicos:
                            NavigationService.GoToServicesPaymentsResume();
                            break;
                        case TransactionType.PagamentoEstado:
                            NavigationService.GoToStatePaymentsResume();
                            break;
                        case TransactionType.TransferenciaImediata:
                            NavigationService.GoToImmediateTransferResume();
                            break;
                        case TransactionType.PagamentoSegurancaSocial:
                            NavigationService.GoToSocialSecurityPaymentsResume();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("transactionType", transactionType, null);
                    }
                });
            };

            ConfirmButton = new VMUIComponentButton()
            {
                Text = LanguageService["Controls_Label_btnConfirmar", string.Empty, TextResource.CONTROLS],
                OnClick = confirmButtonAction
            };
        }

        /// <summary>
        /// Appends the amount row at the end of DataList, so it lands after whatever rows were
        /// added before the call.
        /// </summary>
        protected void CreateAndAddAmountEntryList()
        {
            AmountListEntry = new CAListEntryAmountTextInput(
                    LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS],
                    LanguageService["Controls_Label_lblMontantePlaceholder", "0,00 €", TextResource.CONTROLS]);

            AmountListEntry.InputTextField.KeyboardType = KeyboardInputType.IntegerNumber;
            // The text is read as a whole number of hundredths, so seven digits allow up to
            // 99999.99.
            AmountListEntry.InputTextField.MaxCharacters = 7;

            // Removing before adding leaves exactly one subscription on this field, and clearing
            // the text also restyles the button.
            AmountListEntry.InputTextField.TextChangedEvent -= CallConfirmButtonUpdateOnTextChanged;
            AmountListEntry.InputTextField.TextChangedEvent += CallConfirmButtonUpdateOnTextChanged;
            AmountListEntry.InputTextField.UpdateTextOnClear = CallConfirmButtonUpdateOnTextChanged;

            DataList.List.Add(AmountListEntry);
        }

        private void CallConfirmButtonUpdateOnTextChanged() => UpdateConfirmButtonStyle();

        /// <summary>
        /// Empty text gives the generic invalid message; otherwise the digits are read as
        /// hundredths, e.g. "1250" becomes 12.5, and checked against the bounds. Non-numeric text
        /// makes double.Parse throw here.
        /// </summary>
        public virtual string ValidateAmount(string amount) =>
              VMValidations.IsNullOrEmpty(amount) ?
              LanguageService["Ecra_Message_MontanteInvalido", string.Empty, TextResource.MESSAGE] + "\n" :
              ValidateAmount(double.Parse(amount) / 100d);

        /// <summary>
        /// Returns an empty string for a valid amount, else one or two newline-terminated messages
        /// with the bound formatted in. Null or zero reports both bounds; with bounds 1 and 500,
        /// 0.5 yields only the minimum message and 500.01 only the maximum one.
        /// </summary>
        public virtual string ValidateAmount(double? amount)
        {
            string valueNullMessage = LanguageService["Ecra_Message_MinAmountInvalido", string.Empty, TextResource.MESSAGE];
            string valueGreaterMessage = LanguageService["Ecra_Message_MaxAmountInvalido", string.Empty, TextResource.MESSAGE];
            string valueNotValid = LanguageService["Ecra_Message_MontanteInvalido", string.Empty, TextResource.MESSAGE];

            string result = string.Empty;
            if (amount == null || amount == 0)
            {
                result = string.Format(valueNullMessage + "\n", MinAmountValue) + string.Format(valueGreaterMessage + "\n", MaxAmountValue);
            }
            else if (amount < MinAmountValue)
            {
                result = string.Format(valueNullMessage + "\n", MinAmountValue) ?? "";
            }
            else if (amount > MaxAmountValue)
            {
                result = string.Format(valueGreaterMessage + "\n", MaxAmountValue) ?? "";
            }
            else if (double.IsNaN((double)amount))
            {
                result = valueNotValid + "\n";
            }
            return result;
        }

        public virtual bool ValidateFieldsForButtonStyle() => true;

        /// <summary>
        /// Returns true when the button ends up green. The checks stop at the first failure; with
        /// bounds 1 and 500, text "50000" (500.00) passes the amount check while "50001" (500.01)
        /// leaves the button gray.
        /// </summary>
        public virtual bool UpdateConfirmButtonStyle()
        {
            double currentAmount = GetCurrentAmountValue();
            if (ValidateFields(GetInputData())
                && ValidateAmountBetweenMinMax(currentAmount)
                && ValidateFieldsForButtonStyle())
            {
                return MakeButtonGreen();
            }
            return MakeButtonGray();
        }

        public virtual bool ValidateAmountBetweenMinMax(double currAmount)
             => currAmount >= MinAmountValue && currAmount <= MaxAmountValue;

        /// <summary>
        /// Each styling method returns a value matching the style it applied, letting
        /// UpdateConfirmButtonStyle return it directly.
        /// </summary>
        public bool MakeButtonGray()
        {
            ConfirmButton.BackgroundColor = VMColor.CALightGray;
            ConfirmButton.TextColor = VMColor.Black;
            ConfirmButton.HasDisabledStyle = true;
            ConfirmButton.UpdateComponent();

            return false;
        }

        public bool MakeButtonGreen()
        {
            ConfirmButton.BackgroundColor = VMColor.CAMainDarkGreen;
            ConfirmButton.TextColor = VMColor.White;
            ConfirmButton.HasDisabledStyle = false;
            ConfirmButton.UpdateComponent();

            return true;
        }

        /// <summary>
        /// The default ignores inputData and checks only the amount text.
        /// </summary>
        public virtual string BuildErrorMessage(InputData inputData) => ValidateAmount(GetAmount());

        public string GetAmount() => AmountListEntry?.InputTextField.InputValue;

        /// <summary>
        /// Yields 0 when there is no amount row, no text, or text that fails to parse.
        /// </summary>
        public double GetAmountDouble()
        {
            try
            {
                if (GetAmount() != null)
                {
                    return double.Parse(AmountListEntry.InputTextField.InputValue) / 100d;
                }
            }
            catch (Exception)
            {

            }
            return 0d;
        }
        /// <summary>
        /// Same parse as GetAmountDouble but gives -1 for missing or unparsable text, which keeps
        /// that case apart from an entered zero.
        /// </summary>
        public virtual double GetCurrentAmountValue()
        {
            try
            {
                if (GetAmount() != null)
                {
                    return double.Parse(AmountListEntry.InputTextField.InputValue) / 100d;
                }
            }
            catch (Exception)
            {

            }
            return -1d;
        }

        public string GetSelectedAccountNumber() => ListEntryAccountSelector.SelectedAccountNumber;

        /// <summary>
        /// The base versions only clear the matching static, so pending prefill data is applied on
        /// one appearance.
        /// </summary>
        public virtual void FillWithData(PreProcessedOperationsDataItem output)
        {
            DataToFill = null;
        }

        public virtual void FillWithBeneficiary(BeneficiaryData beneficiary)
        {
            BeneficiaryToFill = null;
        }

        public virtual Task PayeesButtonAction() => Task.Run(() => EvreTor.Instance.NavigationService.GoToBeneficiaries());

        /// <summary>
        /// The frequents and personal-list actions differ only in the analytics event and the
        /// IsFrequentsAndIsNotPreAuthenticated flag, which MultiSelectionViewModel uses to pick its
        /// empty-list message. Immediate is set only from ImmediateTransferViewModel and is cleared
        /// by MultiSelectionViewModel.CreateDataList after filtering.
        /// </summary>
        public virtual Task FrequentButtonAction()
        {
            EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Business, AnalyticsEvents.TransactionFrequentButtonAction);
            return Task.Run(() =>
            {
                if (this is ImmediateTransferViewModel)
                {
                    MultiSelectionViewModel.Immediate = true;
                }

                FrequentViewModel.TemplateId = FrequentType;
                MultiSelectionViewModel.IsFrequentsAndIsNotPreAuthenticated = true;
                EvreTor.Instance.NavigationService.GoToFrequents();
            });
        }

        public virtual Task PreAuthButtonAction()
        {
            EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Business, AnalyticsEvents.TransactionPreAuthButtonAction);
            return Task.Run(() =>
            {
                if (this is ImmediateTransferViewModel)
                {
                    MultiSelectionViewModel.Immediate = true;
                }

                FrequentViewModel.TemplateId = FrequentType;
                MultiSelectionViewModel.IsFrequentsAndIsNotPreAuthenticated = false;
                EvreTor.Instance.NavigationService.GoToFrequents();
            });
        }
    }
}
