/*
 * Drives the form for a transfer to another national institution. It builds the IBAN input, holds
 * the min/max amount limits and their disclaimer row, and turns the form fields into a
 * TransferenciaNacionalData request. The limits come from localized message texts with numeric
 * fallbacks, and ChangeLimits switches between the regular and immediate sets and rewrites the
 * disclaimer row that MinMaxAmountDetailListEntry created. ValidateFields, the IBAN field's
 * max-length handler and BuildErrorMessage share one destination rule: the IBAN must be valid and
 * must not be a CA IBAN. ValidateFieldsForButtonStyle builds the full request through GetInputData
 * and checks it with BuildErrorMessage, so it also rewrites the amount field.
 */
namespace MelraTia.App
{
    using System;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using AlriTo.Core.Data;
    using AlriTo.Core.Services;
    using MelraTia.Core.Language;
    using MelraTia.Core.Utils;
    using MelraTia.Core.ViewModels.Base;
    using meltania.Proxies;
    using meltania.Security;
    using DorroVan;

    public class InterbankTransferViewModel : BaseTransferViewModel
    {
        #region Properties

        public override string AnalyticsScreenName => AnalyticsEvents.InterBankTransferNav;

        public VMListEntryTextInput IbanTextInput { get; set; }

        public VMListEntryDetail MinMaxAmountListEntry { get; set; }

        public override PreProcessedOperationType FrequentType => PreProcessedOperationType.TransferenciaInterbancaria;

        #endregion

        public InterbankTransferViewModel()
           : base(TransferType.Inter, TransactionType.TransferenciaInterbancaria, true, true, false)
        {
            Title = LanguageService["Menu_Title_ParaOutrasInstituicoesNacionais", "!Para outras instituições Nacionais!", TextResource.MENUS];

            // SetDefaultMinMaxAmountValues is sealed, so a subclass cannot change what this
            // constructor call runs. The limits are set here, before any disclaimer row formats
            // them.
            SetDefaultMinMaxAmountValues();

            HelpIconVisible = true;
        }

        public override void ViewWillAppear()
        {
            // The location id is assigned before the base method runs.
            EvreTor.Instance.LocationID = GetLocationIDString("nationaltransfers");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Loads the regular transfer limits from message texts. Either limit falls back to a fixed
        /// value when its text is missing or is not a number.
        /// </summary>
        public sealed override void SetDefaultMinMaxAmountValues()
        {
            double minAmount;
            // The empty default for a missing key makes TryParse fail. With NumberStyles.Any and
            // the invariant culture, a text such as "1,000.50" parses as 1000.5.
            if (!double.TryParse(LanguageService["Ecra_Message_MinAmountTransferenciaInterbancaria", string.Empty, TextResource.MESSAGE], NumberStyles.Any, CultureInfo.InvariantCulture, out minAmount))
            {
                minAmount = 0.01;
            }

            MinAmountValue = minAmount;

            double maxAmount;
            if (!double.TryParse(LanguageService["Ecra_Message_MaxAmountTransferenciaInterbancaria", string.Empty, TextResource.MESSAGE], NumberStyles.Any, CultureInfo.InvariantCulture, out maxAmount))
            {
                maxAmount = 99999.99;
            }

            MaxAmountValue = maxAmount;
        }

        public override VMListEntry DestinationAccountEntry()
        {
            string title = LanguageService["Controls_Label_lblIban", string.Empty, TextResource.CONTROLS];
            string placeholder = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            // The text-changed handler restyles the confirm button on every edit. The
            // max-characters handler runs once the IBAN field is full.
            IbanTextInput = VMListEntryTextInput.Iban(title, placeholder);
            IbanTextInput.InputTextField.TextChangedEvent += () => UpdateConfirmButtonStyle();
            IbanTextInput.InputTextField.MaxCharactersReached += () =>
            {
                // A full IBAN that passes the destination rule moves focus on to the beneficiary
                // name. Anything else, including a valid CA IBAN, shows the invalid-destination
                // alert instead.
                if (VMValidations.IsValidIBAN(IbanTextInput.InputTextField.InputValue) && !VMValidations.IsValidCAIBAN(IbanTextInput.InputTextField.InputValue))
                {
                    BeneficiaryListEntryInput.InputTextField.NeedsFocus();
                }
                else
                {
                    string titleKey = LanguageService["Ecra_Message_IbanContaDestino_Invalida", "!IBAN destino inválido!", TextResource.MESSAGE];
                    string okButuonKey = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];

                    AlertsService.ShowAlert(LanguageService["dialog_title_atencao", string.Empty, TextResource.ECRAS], titleKey, okButuonKey, null, true);
                }
            };
            // Each time this entry is built, the IBAN field starts empty.
            IbanTextInput.InputTextField.InputValue = string.Empty;
            return IbanTextInput;
        }

        /// <summary>
        /// Builds the disclaimer row only once and returns the cached row on later calls.
        /// ChangeLimits then edits that same row's label rather than creating a new one.
        /// </summary>
        public override VMListEntryDetail MinMaxAmountDetailListEntry()
        {
            // Por padrão, assume que nunca existiu o campo disclaimer
            if (MinMaxAmountListEntry == null)
            {
                // The localized template takes the formatted minimum as {0} and the maximum as
                // {1}, for example the fallback values 0.01 and 99999.99.
                var message = string.Format(this.LanguageService["Controls_Label_lblDisclaimerAmountRangeTransferenciaInterbancaria", string.Empty, TextResource.CONTROLS], VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));
                MinMaxAmountListEntry = new VMListEntryDetail(message, 1, EntryDetailType.Help);
            }
            return MinMaxAmountListEntry;
        }

        /// <summary>
        /// Returns the raw field text with any spaces still in it. GetInputData strips the
        /// whitespace before the value goes into the request.
        /// </summary>
        public override string DestinationAccount() => IbanTextInput.InputTextField.InputValue;

        /// <summary>
        /// The confirm button is restyled so that it matches the account that was just set.
        /// </summary>
        public override void SetDestinationAccount(string account)
        {
            IbanTextInput.InputTextField.InputValue = account;
            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// The IBAN and beneficiary fields are always enabled or disabled together. Each one gets
        /// UpdateComponent so the change shows on screen.
        /// </summary>
        public override void EnableDestinationAccountControl(bool isEnabled)
        {
            IbanTextInput.InputTextField.Enable = isEnabled;
            IbanTextInput.InputTextField.UpdateComponent();

            BeneficiaryListEntryInput.InputTextField.Enable = isEnabled;
            BeneficiaryListEntryInput.InputTextField.UpdateComponent();
        }

        /// <summary>
        /// The inputData argument is not read. The check runs on the current IBAN field text, using
        /// the same rule as the max-characters handler.
        /// </summary>
        public override bool ValidateFields(InputData inputData) => VMValidations.IsValidIBAN(DestinationAccount()) && !VMValidations.IsValidCAIBAN(DestinationAccount());

        public override Task PayeesButtonAction()
        {
            // Hides beneficiaries whose data is a CA IBAN or a CA account number, so that only
            // other-institution payees can be picked. The filter is set before the base action
            // runs.
            BeneficiariesViewModel.Filter = (x) => !VMValidations.IsValidCAIBAN(x.Data) && !VMValidations.IsValidCAAccount(x.Data);
            BeneficiariesViewModel.VMCaller = BeneficiariesViewModel.BeneficiaryVMCaller.Interbank;
            return base.PayeesButtonAction();
        }

        /// <summary>
        /// Builds the interbank request from the selected account, the form fields and fixed codes.
        /// The result is the object that BuildErrorMessage and the transfer flow read.
        /// </summary>
        public override InputData GetInputData()
        {
            var accountNumber = AccountsManager.SelectedAccount.AccountNumber;

            var amount = AmountListEntry.InputTextField.InputValue;

            // formatar valor
            if (!string.IsNullOrEmpty(amount))
            {
                // Strips commas, dots, whitespace and the euro sign from the amount. The cleaned
                // text is written back into the field, so GetAmountDouble and the screen both see
                // it.
                amount = amount.Replace(",", string.Empty);
                amount = amount.Replace(".", string.Empty);
                amount = System.Text.RegularExpressions.Regex.Replace(amount, @"\s+", string.Empty);
                amount = System.Text.RegularExpressions.Regex.Replace(amount, @"€", string.Empty);
                AmountListEntry.InputTextField.InputValue = amount;
            }

            // When the amount is empty, amountTmp stays null. Convert.ToDecimal of a null object
            // returns 0, so Montante ends up as 0.
            double? amountTmp = null;
            if (!VMValidations.IsNullOrEmpty(amount))
            {
                amountTmp = GetAmountDouble();
            }

            string cIBAN = DestinationAccount();

            if (!string.IsNullOrEmpty(cIBAN))
            {
                // Whitespace is removed from the IBAN, so a value entered in four-character groups
                // is sent as one continuous string.
                cIBAN = Regex.Replace(cIBAN, @"\s+", string.Empty);
            }

            string description = AdditionalInformationListEntry.InputTextField.InputValue;

            string email = ListEntryEmailNotification.InputTextField.InputValue;

            string nomeBeneficiario = BeneficiaryListEntryInput.InputTextField.InputValue;

            TransferenciaNacionalData data = new TransferenciaNacionalData
            {
                IsPreAuthenticated = IsPreAuthenticated
            };

            // The reference number is only copied in the pre-authenticated flow.
            if (IsPreAuthenticated)
            {
                data.PreAuthenticatedReferenceNumber = PreAuthenticatedReferenceNumber;
            }

            TransferenciaNacionalInputDadosBeneficiario dadosBeneficiario = new TransferenciaNacionalInputDadosBeneficiario();
            TransferenciaNacionalInputDadosGerais dadosGerais = new TransferenciaNacionalInputDadosGerais();
            TransferenciaNacionalInputDadosOperacao dadosOperacao = new TransferenciaNacionalInputDadosOperacao();
            TransferenciaNacionalInputDadosOrdenante dadosOrdenante = new TransferenciaNacionalInputDadosOrdenante();
            TransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario = new TransferenciaNacionalInputDadosBancoBeneficiario();

            dadosBeneficiario.IBANContaBeneficiario = cIBAN;
            dadosBeneficiario.TipoContaBeneficiario = "2";
            dadosBeneficiario.NomeBenificiario = nomeBeneficiario;
            dadosBeneficiario.MoradaBeneficiario = string.Empty;
            dadosBeneficiario.LocalidadeBeneficiario = string.Empty;
            dadosBeneficiario.PaisBeneficiario = "PT"; // nome do país de destino

            dadosGerais.CodigoOrigem = "46"; //“Tipo de Transação”.

            dadosOperacao.CodigoDespesas = "SHA"; // debite: "BEN", split: "SHA";
            dadosOperacao.CodigoMoedaOperacao = "EUR"; // Moeda – Valor fixo EUR
            dadosOperacao.CodigoOperacao = "12"; // “Identificação da Operação da Transferência interbancária”
            dadosOperacao.InformacaoComplementar = description;
            dadosOperacao.Montante = Convert.ToDecimal(amountTmp);
            // The availability date is always today's date.
            dadosOperacao.DataDispinibilizacaoBeneficiario = DateTime.Now.ToString("dd/MM/yyyy");

            // A missing immediate-transfer switch counts as off. Urgente and CodigoTransaccao are
            // always set as a pair, so the two codes cannot disagree.
            if (ListEntryImmediateTransferSwitch != null && ListEntryImmediateTransferSwitch.OnOffSwitch.IsOn)
            {
                dadosOperacao.Urgente = "3";
                dadosOrdenante.CodigoTransaccao = "10";
            }
            else
            {
                dadosOperacao.Urgente = "0";
                dadosOrdenante.CodigoTransaccao = "1";
            }

            // dadosOrdenante.CodigoTransaccao
            // 1 transf. IBAN crédito em conta
            // 3 transf. IBAN envio de ordem de crédito Cheque
            // 4 transf. IBAN envio de ordem de crédito Cheque Expresso
            // 5 transf. NIB&CC crédito em conta
            // 7 transf. NIB&CC envio de ordem de crédito Cheque
            // 8 transf. NIB&CC envio de ordem de crédito Cheque Expresso
            // 10 transf. SEPA Imediata

            dadosOrdenante.CodigoMoedaContaOrdenante = "EUR"; // Moeda – Valor fixo EUR
            dadosOrdenante.TipoNotificacao = "1"; // Tipo de Notificação – valor fixo 1
            var contactNotification = string.IsNullOrWhiteSpace(email) ? string.Empty : email.Trim();
            // The e-mail is only sent when the notification switch is on. Otherwise the contact is
            // an empty string even if an address was typed.
            dadosOrdenante.ContactoNotificacao = ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn ? contactNotification : string.Empty; // Contacto de Notificação
            dadosOrdenante.ContaOrdenante = accountNumber; // CIBAN do ordenante
            dadosOrdenante.NomeOrdenante = AccountsManager.AccountAssociatedData.CustomerName; // Nome Ordenante
            dadosOrdenante.PaisOrdenante = "PT"; // Valor Fixo PT
            dadosOrdenante.SubscriptionId = CAOnlineSession.Current.SubscriptionId; // Identificador subscrição de ORD
            dadosOrdenante.TipoOrdenante = "1"; // Valor Fixo 1
            if (!string.IsNullOrWhiteSpace(dadosOrdenante.ContactoNotificacao))
            {
                dadosOrdenante.ContactoNotificacao = dadosOrdenante.ContactoNotificacao.Trim();
            }

            // All beneficiary bank details except the country are sent as empty strings.
            dadosBancoBeneficiario.BICBancoBeneficiario = string.Empty;
            dadosBancoBeneficiario.NomeBancoBeneficiario = string.Empty;
            dadosBancoBeneficiario.BalcaoBancoBeneficiario = string.Empty;
            dadosBancoBeneficiario.EnderecoBancoBeneficiario = string.Empty;
            dadosBancoBeneficiario.CodigoPaisBancoBeneficiario = "PT";


            data.dadosBeneficiario = dadosBeneficiario;
            data.dadosGerais = dadosGerais;
            data.dadosOperacao = dadosOperacao;
            data.dadosOrdenante = dadosOrdenante;
            data.dadosBancoBeneficiario = dadosBancoBeneficiario;

            return data;
        }

        public override bool ValidateFieldsForButtonStyle()
        {
            // Building the request also rewrites the amount field text, so every restyle of the
            // button applies the amount cleaning.
            InputData data = GetInputData();

            if (data == null)
            {
                return false;
            }

            string message = BuildErrorMessage(data);

            // The button is styled as valid only when neither the base checks nor this class's
            // IBAN check produced any message.
            return string.IsNullOrWhiteSpace(message);
        }

        #region Validations

        public override string BuildErrorMessage(InputData inputData)
        {
            // The base messages come first. The IBAN line is appended after them, and each message
            // ends with "\n".
            string errorMessage = base.BuildErrorMessage(inputData);
            StringBuilder sb = new StringBuilder().Append(errorMessage);

            var data = inputData as TransferenciaNacionalData;

            // An IBAN that is blank, fails IBAN validation or is a CA IBAN adds the
            // invalid-destination message.
            if (string.IsNullOrWhiteSpace(data.dadosBeneficiario.IBANContaBeneficiario)
                || !VMValidations.IsValidIBAN(data.dadosBeneficiario.IBANContaBeneficiario)
                || VMValidations.IsValidCAIBAN(data.dadosBeneficiario.IBANContaBeneficiario))
            {
                sb.Append(LanguageService["Ecra_Message_IbanContaDestino_Invalida", "!IBAN destino inválido!", TextResource.MESSAGE]);
                sb.Append("\n");
            }

            return sb.ToString();
        }

        #endregion

        #region MyRegion

        public override void ShowHelp()
        {
            string title = LanguageService["Ecra_Title_Ajuda", string.Empty, TextResource.MESSAGE];
            string message = LanguageService["Ecra_Message_DisclaimerTransferenciaInterbancaria", string.Empty, TextResource.MESSAGE];
            // The navigation to the help screen is logged before the help is shown.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.InterBankTransferNav, AnalyticsEvents.HelpNav);
            NavigationService.ShowHelp(title, message, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
        }

        /// <summary>
        /// Switches the limits between the immediate and regular sets and then rewrites the
        /// disclaimer row. It needs MinMaxAmountDetailListEntry to have already created
        /// MinMaxAmountListEntry.
        /// </summary>
        public override void ChangeLimits(bool isImmediate)
        {
            if (isImmediate)
            {
                double minAmount;
                // Like SetDefaultMinMaxAmountValues, this parse uses the invariant culture, so the
                // limit text uses a dot as the decimal separator on every device.
                if (!double.TryParse(LanguageService["Ecra_Message_MinAmountTransferenciaImediata", string.Empty, TextResource.MESSAGE], NumberStyles.Any, CultureInfo.InvariantCulture, out minAmount))
                {
                    minAmount = 0.01;
                }

                MinAmountValue = minAmount;

                double maxAmount;
                if (!double.TryParse(LanguageService["Ecra_Message_MaxAmountTransferenciaImediata", string.Empty, TextResource.MESSAGE], NumberStyles.Any, CultureInfo.InvariantCulture, out maxAmount))
                {
                    // The immediate maximum falls back to 15000.00, while the regular one falls
                    // back to 99999.99. Switching the immediate option on with no texts therefore
                    // lowers the ceiling.
                    maxAmount = 15000.00;
                }

                MaxAmountValue = maxAmount;

                var message = string.Format(LanguageService["Controls_Label_lblDisclaimerAmountRangeTransferenciaInterbancaria", string.Empty, TextResource.CONTROLS],
                         VMFormatter.AmountOtherCurrency(MinAmountValue),
                         VMFormatter.AmountOtherCurrency(MaxAmountValue));

                MinMaxAmountListEntry.DetailLabel.Text = message;
            }
            else
            {
                // The regular branch reuses the default loader, so the immediate and regular
                // fallbacks can only differ in the immediate branch.
                SetDefaultMinMaxAmountValues();

                var message = string.Format(LanguageService["Controls_Label_lblDisclaimerAmountRangeTransferenciaInterbancaria", string.Empty, TextResource.CONTROLS],
                         VMFormatter.AmountOtherCurrency(MinAmountValue),
                         VMFormatter.AmountOtherCurrency(MaxAmountValue));

                MinMaxAmountListEntry.DetailLabel.Text = message;
            }

            // Both the row and its label are refreshed, and then the whole view, so the new range
            // shows on screen.
            MinMaxAmountListEntry.UpdateComponent();
            MinMaxAmountListEntry.DetailLabel.UpdateComponent();
            UpdateView();
        }


        #endregion
    }
}
