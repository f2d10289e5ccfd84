/*
 * Builds the screen model for a transfer between CA accounts, where the destination is typed
 * either as an account number or as an IBAN. When the input reaches its maximum length, the value
 * is reduced to an account number and validated. The holder's name is then looked up with
 * ConsultaNomeTitularContaDeposito, and CallWebServiceSucceed shows it in the beneficiary detail
 * and moves focus to the amount. Any later edit hides the name again. TransferType follows the
 * account/IBAN choice and is read by DestinationAccount and BuildErrorMessage.
 * _isShowingInvalidAccount keeps at most one invalid-account alert open at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using meltania.Proxies;

using AlriTo.Core.Data;
using AlriTo.Core.Services;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Managers;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.App
{
    public class PelneRexTransferViewModel : BaseTransferViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.PelneRexTransferNav;

        // Private Fields
        private bool _isShowingInvalidAccount = false;

        /// <summary>
        /// Holds the account/IBAN mode through IsIBAN, IsAccount and IBANButton, which decide how
        /// its text is interpreted and validated.
        /// </summary>
        public CAListEntryAccountNumberIBAN AccountIbanListEntry { get; set; }

        /// <summary>
        /// Created lazily by MinMaxAmountDetailListEntry and then reused, so its text reflects the
        /// limits from the first call.
        /// </summary>
        public VMListEntryDetail MinMaxAmountListEntry { get; set; }

        /// <summary>
        /// Starts as an account-number transfer; TransferType moves to BetweenCAIban when the IBAN
        /// mode is chosen.
        /// </summary>
        public PelneRexTransferViewModel() : base(TransferType.BetweenCAAccountNumber, Core.ViewModels.Base.TransactionType.TransferenciaEntreContasCA, true, true, false)
        {
            Title = LanguageService[TextResource.MENUS, "Menu_Title_EntreContasCA"];
            this.SetDefaultMinMaxAmountValues();
            this.HelpIconVisible = true;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("jalriros");
            base.ViewWillAppear();
        }

        public override PreProcessedOperationType FrequentType => PreProcessedOperationType.FrequentPelneRexTransfer;

        /// <summary>
        /// Parses the limits with the invariant culture and falls back to 0.01 and 99999.99 when
        /// the text does not parse. It also assigns FrequentType. The method is sealed, so the
        /// constructor's call cannot reach a further override.
        /// </summary>
        public sealed override void SetDefaultMinMaxAmountValues()
        {
            FrequentType = PreProcessedOperationType.PelneRexTransfer;

            if (!double.TryParse(LanguageService[TextResource.MESSAGE, "Ecra_Message_MinAmountTransferenciaEntreContasCA"], NumberStyles.Any, CultureInfo.InvariantCulture, out double minAmount))
            {
                minAmount = 0.01;
            }
            MinAmountValue = minAmount;

            if (!double.TryParse(LanguageService[TextResource.MESSAGE, "Ecra_Message_MaxAmountTransferenciaEntreContasCA"], NumberStyles.Any, CultureInfo.InvariantCulture, out double maxAmount))
            {
                maxAmount = 99999.99;
            }
            MaxAmountValue = maxAmount;
        }

        /// <summary>
        /// The input and its length handler are created only on the first call. Each call then
        /// resets the entry to account-number mode and clears its text.
        /// </summary>
        public override VMListEntry DestinationAccountEntry()
        {
            string accountIbanTitle = LanguageService[TextResource.CONTROLS, "Controls_Label_lblDadosBeneficiario", "!DADOS DO BENEFICIARIO!"];//"Dados do Beneficiário";
            string instructionText = LanguageService[TextResource.CONTROLS, "Controls_Label_lblObrigatorio"];

            if (AccountIbanListEntry == null)
            {
                AccountIbanListEntry = new CAListEntryAccountNumberIBAN(accountIbanTitle, instructionText);

                AccountIbanListEntry.InputTextField.MaxCharactersReached += () =>
                {
                    // The lookup starts on a thread-pool task and is not awaited, so the length
                    // event returns at once.
                    _ = Task.Run(async () => {
                        await InputTextField_Filled();
                    });
                };
            }

            // Switching between account and IBAN clears and hides any shown name and sets
            // TransferType to match IsIBAN.
            AccountIbanListEntry.UpdateComponentEvent += () =>
            {
                BeneficiaryListEntryDetail.SubtitleLabel.Text = string.Empty;
                this.SetBeneficiaryVisibility(false);
                BeneficiaryListEntryDetail.UpdateComponent();
                this.TransferType = AccountIbanListEntry.IsIBAN ? TransferType.BetweenCAIban : TransferType.BetweenCAAccountNumber;
            };

            AccountIbanListEntry.InputTextField.TextChangedEvent += InputTextField_TextChangedEvent;

            this.AccountIbanListEntry.IsAccount = true; // by default
            this.AccountIbanListEntry.IsIBAN = false;
            this.AccountIbanListEntry.InputTextField.InputValue = string.Empty;
            return AccountIbanListEntry;
        }

        /// <summary>
        /// Sets the detail's own visibility, then passes both entries to
        /// UpdateRelatedFieldVisibility.
        /// </summary>
        private void SetBeneficiaryVisibility(bool visible)
        {
            this.BeneficiaryListEntryDetail.IsVisible = visible;
            this.UpdateRelatedFieldVisibility(AccountIbanListEntry, BeneficiaryListEntryDetail, visible);
        }

        /// <summary>
        /// Does nothing until the name detail is in the list, and does nothing at full length,
        /// where MaxCharactersReached takes over. Otherwise any edit clears and hides a previously
        /// looked-up name, and calls UpdateComponent only if something actually changed.
        /// </summary>
        private void InputTextField_TextChangedEvent()
        {
            if (!this.DataList.List.Contains(this.BeneficiaryListEntryDetail) || 
                this.AccountIbanListEntry.InputTextField.InputValue.Length == this.AccountIbanListEntry.InputTextField.MaxCharacters)
                return;

            var updateNeeded = false;
            if (this.BeneficiaryListEntryDetail.SubtitleLabel.Text != string.Empty)
            {
                this.BeneficiaryListEntryDetail.SubtitleLabel.Text = string.Empty;
                updateNeeded = true;
            }

            if (this.BeneficiaryListEntryDetail.IsVisible)
            {
                this.SetBeneficiaryVisibility(false);
                updateNeeded = true;
            }

            if (updateNeeded)
            {
                this.BeneficiaryListEntryDetail.UpdateComponent();
            }

            // When the text is one character short of full, focus is requested on the same field.
            // For example, with a maximum of 11 this happens at 10 characters.
            if (this.AccountIbanListEntry.InputTextField.InputValue.Length == this.AccountIbanListEntry.InputTextField.MaxCharacters - 1)
            {
                this.AccountIbanListEntry.InputTextField.NeedsFocus();
            }

            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Reduces the typed value to an account number and, if it is valid, calls
        /// ConsultaNomeTitularContaDeposito with it. Invalid input shows an alert and makes no
        /// call.
        /// </summary>
        private async Task InputTextField_Filled()
        {
            string nrConta;

            var iban = AccountIbanListEntry.InputTextField.InputValue.Replace(" ", string.Empty);

            if (AccountIbanListEntry.IsIBAN)
            {
                if (VMValidations.IsValidIBAN(iban))
                {
                    // A valid IBAN is cut down to its account part by GetAccountByIBAN.
                    nrConta = GetAccountByIBAN(iban);
                }
                else
                {
                    string errorMsg = LanguageService[TextResource.MESSAGE, "Ecra_Message_IbanContaDestino_Invalida", "!IBAN destino inválido!"];
                    ShowInvalidAccountAlert(errorMsg);
                    return;
                }
            }
            else
            {
                // Replace removes every occurrence of "PT50" from the text, not only a leading
                // one, before the account check.
                nrConta = iban.Replace("PT50", String.Empty);

                if (!VMValidations.IsValidCAAccount(nrConta))
                {
                    string errorMsg = LanguageService[TextResource.MESSAGE, "Ecra_Message_ContaDestino_Invalida"];
                    ShowInvalidAccountAlert(errorMsg);

                    return;
                }
            }

            // Names the service in ServiceCalled before the call is made.
            ServiceCalled = "ConsultaNomeTitularContaDeposito";
            await CallWebService(async () =>
            {
                ConsultaNomeTitularContaDepositoInputData input = new ConsultaNomeTitularContaDepositoInputData
                {
                    NrConta = nrConta
                };

                return await ServiceManager.Current.Invoke<ConsultaNomeTitularContaDeposito>(input);
            }, true, "");
        }

        /// <summary>
        /// The flag is set after ShowAlert and cleared only in the dismiss callback. Further
        /// invalid-input alerts are dropped while one is open.
        /// </summary>
        private void ShowInvalidAccountAlert(string errorMsg)
        {
            if (_isShowingInvalidAccount)
                return;

            string confirmationText = LanguageService[TextResource.CONTROLS, "Controls_Label_btnNeutral"];

            AlertsService.ShowAlert("", errorMsg, confirmationText, () =>
            {
                _isShowingInvalidAccount = false;
            });

            _isShowingInvalidAccount = true;
        }

        /// <summary>
        /// Output other than ConsultaNomeTitularContaDepositoData is passed to the base only. On
        /// success, the name is shown and the confirm button restyled, then after a 500 ms pause
        /// focus moves to the amount field.
        /// </summary>
        public async override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            var data = output as ConsultaNomeTitularContaDepositoData;
            if (data == null) return;

            if (!data.HasError)
            {
                var parsed = (ConsultaNomeTitularContaDepositoData)output;
                this.BeneficiaryListEntryDetail.SubtitleLabel.Text = parsed.NomeBeneficiario;

                this.SetBeneficiaryVisibility(true);

                this.BeneficiaryListEntryDetail.UpdateComponent();

                this.UpdateConfirmButtonStyle();

                await Task.Delay(500);

                this.AmountListEntry.InputTextField.NeedsFocus();
            }
            else
            {
                // On a service error, its message is shown and any earlier name is cleared and
                // hidden.
                string confirmationText = LanguageService[TextResource.CONTROLS, "Controls_Label_btnNeutral"];

                AlertsService.ShowAlert("", data.ErrorMessage, confirmationText, null);

                this.BeneficiaryListEntryDetail.SubtitleLabel.Text = string.Empty;
                this.SetBeneficiaryVisibility(false);
                this.BeneficiaryListEntryDetail.UpdateComponent();
            }
        }

        /// <summary>
        /// Takes the 11 characters starting at index 12 of a space-free IBAN, that is, the 13th
        /// through 23rd characters. Input shorter than 23 characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        static string GetAccountByIBAN(string inputValue) => inputValue.Substring(12, 11);


        public override VMListEntryDetail MinMaxAmountDetailListEntry()
        {
            if (MinMaxAmountListEntry != null)
                return MinMaxAmountListEntry;

            string minMaxAmountMessage = string.Format(LanguageService[TextResource.CONTROLS, "Controls_Label_lblDisclaimerAmountRangeTransferenciaEntreContasCA"], VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));
            MinMaxAmountListEntry = new VMListEntryDetail(minMaxAmountMessage, maxLines: 1, detailType: EntryDetailType.Warning);
            return MinMaxAmountListEntry;
        }

        /// <summary>
        /// In IBAN mode, returns the text with every "PT50" and every space removed; otherwise
        /// returns the text unchanged.
        /// </summary>
        public override string DestinationAccount()
        {
            var account = TransferType == TransferType.BetweenCAIban ? AccountIbanListEntry.InputTextField.InputValue.Replace("PT50", String.Empty).Replace(" ", string.Empty) : AccountIbanListEntry.InputTextField.InputValue;
            return account;
        }

        public override void SetDestinationAccount(string account)
        {
            // The entry is put in account mode when the length equals CA_ACCOUNT_NUMBER_LENGTH.
            // MaxCharactersReached is then invoked directly, so the same validation and name
            // lookup run as when typing fills the field.
            this.AccountIbanListEntry.IsAccount = account.Length == VMValidations.CA_ACCOUNT_NUMBER_LENGTH;
            AccountIbanListEntry.InputTextField.InputValue = account;
            AccountIbanListEntry.InputTextField.MaxCharactersReached.Invoke();

            AccountIbanListEntry.AccountButton.UpdateComponent();
            AccountIbanListEntry.IBANButton.UpdateComponent();
            ((VMUIComponent)AccountIbanListEntry).UpdateComponent();

            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Enables or disables the entry, its text field and both mode buttons together, then
        /// refreshes each of them.
        /// </summary>
        public override void EnableDestinationAccountControl(bool isEnabled)
        {
            AccountIbanListEntry.SetEnabled(isEnabled);

            AccountIbanListEntry.InputTextField.Enable = isEnabled;
            AccountIbanListEntry.AccountButton.IsDisabled = !isEnabled;
            AccountIbanListEntry.IBANButton.IsDisabled = !isEnabled;

            AccountIbanListEntry.AccountButton.UpdateComponent();
            AccountIbanListEntry.IBANButton.UpdateComponent();
            ((VMUIComponent)AccountIbanListEntry).UpdateComponent();
        }

        /// <summary>
        /// Checks input.nib against the rule for the selected button: a CA IBAN in IBAN mode,
        /// otherwise a CA account. It also resyncs TransferType to that button. Input that is not
        /// TransferenciaData returns false.
        /// </summary>
        public override bool ValidateFields(InputData inputData)
        {
            var input = inputData as TransferenciaData;
            bool valid = false;

            if (input != null)
                valid = AccountIbanListEntry.IBANButton.IsSelected ? VMValidations.IsValidCAIBAN(input.nib) : VMValidations.IsValidCAAccount(input.nib);

            this.TransferType = AccountIbanListEntry.IBANButton.IsSelected ? TransferType.BetweenCAIban : TransferType.BetweenCAAccountNumber;

            return valid;
        }

        /// <summary>
        /// Returns true only when GetInputData gives data and BuildErrorMessage yields nothing but
        /// whitespace.
        /// </summary>
        public override bool ValidateFieldsForButtonStyle()
        {
            var data = GetInputData();

            if (data == null) return false;

            string result = BuildErrorMessage(data);

            return string.IsNullOrWhiteSpace(result) ? true : false;
        }

        /// <summary>
        /// Appends at most one error, chosen by TransferType. IBAN mode requires a CA IBAN, and
        /// account mode requires a CA account. Input that is not TransferenciaData adds nothing to
        /// the base message.
        /// </summary>
        public override string BuildErrorMessage(InputData inputData)
        {
            var result = base.BuildErrorMessage(inputData);

            StringBuilder sb = new StringBuilder().Append(result);

            // Account
            var input = inputData as TransferenciaData;

            if (input != null)
            {
                if (this.TransferType == TransferType.BetweenCAIban && !VMValidations.IsValidCAIBAN(input.nib))
                {
                    string errorMsg = LanguageService[TextResource.MESSAGE, "Ecra_Message_IbanContaDestino_Invalida", "!IBAN destino inválido!"];
                    sb.Append(errorMsg).Append("\n");
                }
                else if (this.TransferType == TransferType.BetweenCAAccountNumber && !VMValidations.IsValidCAAccount(input.nib))
                {
                    string errorMsg = LanguageService[TextResource.MESSAGE, "Ecra_Message_ContaDestino_Invalida"];
                    sb.Append(errorMsg).Append("\n");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sets the static beneficiary filter to match the mode: entries whose Data is a CA IBAN in
        /// IBAN mode, otherwise entries of type CAAccountNumber. It also marks the caller as
        /// PelneRex before the base opens the list.
        /// </summary>
        public override Task PayeesButtonAction()
        {
            if (this.AccountIbanListEntry.IBANButton.IsSelected)
            {
                MelraTia.App.BeneficiariesViewModel.Filter = (x) => VMValidations.IsValidCAIBAN(x.Data);
            }
            else
            {
                MelraTia.App.BeneficiariesViewModel.Filter = (x) => x.BeneficiaryTypeId == BeneficiaryType.CAAccountNumber;
            }
            MelraTia.App.BeneficiariesViewModel.VMCaller = BeneficiariesViewModel.BeneficiaryVMCaller.PelneRex;

            return base.PayeesButtonAction();
        }

        /// <summary>
        /// Records the help navigation in analytics, then shows the disclaimer for transfers
        /// between CA accounts with a close button.
        /// </summary>
        public override void ShowHelp()
        {
            var title = LanguageService[TextResource.MESSAGE, "Ecra_Title_Ajuda"];
            var message = LanguageService[TextResource.MESSAGE, "Ecra_Message_DisclaimerTransferenciaEntreContasCA"];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.PelneRexTransferNav, AnalyticsEvents.HelpNav);
            NavigationService.ShowHelp(title, message, LanguageService[TextResource.CONTROLS, "Controls_Label_btnFechar"]);
        }

        public override void ChangeLimits(bool t)
        {
        }
    }
}
