/*
 * Builds the screen model for an immediate transfer to an IBAN and turns the form into a
 * TransferenciaNacionalData request. DestinationAccountEntry creates IbanTextInput, which
 * DestinationAccount, SetDestinationAccount, EnableDestinationAccountControl and ValidateFields
 * all read, so it must run before any of them. The IBAN input's handlers restyle the confirm
 * button on each edit. When the field is full, they either move focus to the beneficiary name or
 * show an alert. ValidateFieldsForButtonStyle runs GetInputData and then BuildErrorMessage, so
 * each button check also rebuilds the request and rewrites the amount field.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using meltania.Proxies;
using meltania.Security;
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
    public class ImmediateTransferViewModel : BaseTransferViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.ImmediateTransferNav;

        // Public Fields
        public VMListEntryTextInput IbanTextInput { get; set; }

        /// <summary>
        /// Created lazily by MinMaxAmountDetailListEntry and then reused, so its text reflects the
        /// limits as they stood on the first call.
        /// </summary>
        public VMListEntryDetail MinMaxAmountListEntry { get; set; }

        /// <summary>
        /// The limits are loaded here, so they are set before any range text can be built from
        /// MinAmountValue and MaxAmountValue.
        /// </summary>
        public ImmediateTransferViewModel() : base(TransferType.Immediate, Core.ViewModels.Base.TransactionType.TransferenciaImediata, true, true, false)
        {
            Title = LanguageService[TextResource.MENUS, "Menu_Title_Transferencia_Imediata", "!Transferência Imediata!"];
            this.SetDefaultMinMaxAmountValues();
            this.HelpIconVisible = true;
        }

        public override void ViewWillAppear()
        {
            // The location id is assigned before base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("instranttransfer");
            base.ViewWillAppear();
        }

        public override PreProcessedOperationType FrequentType => PreProcessedOperationType.FrequentImmediateTransfer;

        /// <summary>
        /// Parses the limits from text resources with the invariant culture, so a dot is the
        /// decimal separator and "0.5" gives 0.5. Text that does not parse falls back to 0.01 for
        /// the minimum and 99999.99 for the maximum. The method is sealed, so the constructor's
        /// call cannot reach a further override.
        /// </summary>
        public sealed override void SetDefaultMinMaxAmountValues()
        {
            if (!double.TryParse(LanguageService[TextResource.MESSAGE, "Ecra_Message_MinAmountTransferenciaImediata", "!0.01!"], NumberStyles.Any, CultureInfo.InvariantCulture, out double minAmount))
            {
                minAmount = 0.01;
            }
            MinAmountValue = minAmount;

            // No default text is passed for the maximum, so the 99999.99 fallback applies whenever
            // the looked-up text does not parse.
            if (!double.TryParse(LanguageService[TextResource.MESSAGE, "Ecra_Message_MaxAmountTransferenciaImediata"], NumberStyles.Any, CultureInfo.InvariantCulture, out double maxAmount))
            {
                maxAmount = 99999.99;
            }
            MaxAmountValue = maxAmount;
        }

        /// <summary>
        /// Creates a new IBAN input on every call and replaces IbanTextInput with it. Each text
        /// change restyles the confirm button, and reaching the maximum length validates the IBAN.
        /// </summary>
        public override VMListEntry DestinationAccountEntry()
        {
            string accountIbanTitle = LanguageService[TextResource.CONTROLS, "Controls_Label_lblIban"];
            string instructionText = LanguageService[TextResource.CONTROLS, "Controls_Label_lblObrigatorio"];

            IbanTextInput = VMListEntryTextInput.Iban(accountIbanTitle, instructionText);
            IbanTextInput.InputTextField.TextChangedEvent += () => UpdateConfirmButtonStyle();
            IbanTextInput.InputTextField.MaxCharactersReached += () =>
            {

                // An IBAN is accepted only if IsValidIBAN passes and IsValidCAIBAN fails, the same
                // rule that ValidateFields and BuildErrorMessage apply. On success, focus moves to
                // the beneficiary name so typing can continue.
                if (VMValidations.IsValidIBAN(IbanTextInput.InputTextField.InputValue) && !VMValidations.IsValidCAIBAN(IbanTextInput.InputTextField.InputValue))
                {
                    this.BeneficiaryListEntryInput.InputTextField.NeedsFocus();
                }
                else
                {
                    // The same message covers both a malformed IBAN and one that IsValidCAIBAN
                    // accepts.
                    string errorMsg = LanguageService[TextResource.MESSAGE, "Ecra_Message_IbanContaDestino_Invalida", "!IBAN destino inválido!"];

                    string confirmationText = LanguageService[TextResource.CONTROLS, "Controls_Label_btnNeutral"];

                    AlertsService.ShowAlert(LanguageService[TextResource.ECRAS, "dialog_title_atencao"], errorMsg, confirmationText, null);
                }
            };

            IbanTextInput.InputTextField.InputValue = string.Empty;
            return IbanTextInput;
        }

        /// <summary>
        /// Formats the minimum and maximum into the resource's two placeholders the first time
        /// only. Later calls return the cached entry even if the limits have since changed.
        /// </summary>
        public override VMListEntryDetail MinMaxAmountDetailListEntry()
        {
            if (MinMaxAmountListEntry == null)
            {
                string minMaxAmountMessage = string.Format(LanguageService[TextResource.CONTROLS, "Controls_Label_lblDisclaimerAmountRangeTransferenciaInterbancaria"], VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));
                MinMaxAmountListEntry = new VMListEntryDetail(minMaxAmountMessage, maxLines: 1, detailType: EntryDetailType.Warning);
            }
            return MinMaxAmountListEntry;
        }

        /// <summary>
        /// Returns the field text exactly as typed.
        /// </summary>
        public override string DestinationAccount() => IbanTextInput.InputTextField.InputValue;

        /// <summary>
        /// Sets the value from outside the typing flow and then restyles the confirm button
        /// explicitly.
        /// </summary>
        public override void SetDestinationAccount(string account)
        {
            IbanTextInput.InputTextField.InputValue = account;

            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Locks or unlocks the IBAN and the beneficiary name together, and calls UpdateComponent
        /// on each to push the new state.
        /// </summary>
        public override void EnableDestinationAccountControl(bool isEnabled)
        {
            this.IbanTextInput.InputTextField.Enable = isEnabled;
            this.IbanTextInput.InputTextField.UpdateComponent();

            this.BeneficiaryListEntryInput.InputTextField.Enable = isEnabled;
            this.BeneficiaryListEntryInput.InputTextField.UpdateComponent();
        }

        /// <summary>
        /// Ignores inputData and checks the live IBAN field with the same accept rule as the length
        /// handler.
        /// </summary>
        public override bool ValidateFields(InputData inputData) => VMValidations.IsValidIBAN(DestinationAccount()) && !VMValidations.IsValidCAIBAN(DestinationAccount());

        /// <summary>
        /// Before the base opens the beneficiary list, sets the static Filter and VMCaller on
        /// BeneficiariesViewModel. Only entries whose Data is neither a CA IBAN nor a CA account
        /// are offered. Being static, these values are shared with every other screen that sets
        /// them.
        /// </summary>
        public override Task PayeesButtonAction()
        {
            MelraTia.App.BeneficiariesViewModel.Filter = (x) => !VMValidations.IsValidCAIBAN(x.Data) && !VMValidations.IsValidCAAccount(x.Data);
            MelraTia.App.BeneficiariesViewModel.VMCaller = BeneficiariesViewModel.BeneficiaryVMCaller.Interbank;
            return base.PayeesButtonAction();
        }

        /// <summary>
        /// Assembles the request from the form, the selected source account and the session. Five
        /// sections are filled, and fixed codes are used for fields the form does not expose. It
        /// also writes the cleaned amount back into the amount field, so each call has a visible
        /// side effect.
        /// </summary>
        public override InputData GetInputData()
        {
            // Account
            string account = AccountsManager.SelectedAccount.AccountNumber;

            // Transfer amount
            string txtAmount = AmountListEntry.InputTextField.InputValue;

            if (!String.IsNullOrEmpty(txtAmount))
            {
                // Strips commas, dots, whitespace and the euro sign, in that order. For example,
                // "1.234,50 €" becomes "1.23450 €", then "123450 €", then "123450€", and finally
                // "123450". The cleaned text is stored back into the field before GetAmountDouble
                // is called.
                txtAmount = txtAmount.Replace(",", String.Empty);
                txtAmount = txtAmount.Replace(".", String.Empty);
                //Remove blank spaces
                txtAmount = Regex.Replace(txtAmount, @"\s+", String.Empty);
                //Remove €
                txtAmount = Regex.Replace(txtAmount, @"\€", string.Empty);

                AmountListEntry.InputTextField.InputValue = txtAmount;
            }

            double? montante;

            // An empty amount becomes null, and Convert.ToDecimal later turns that null into 0.
            if (VMValidations.IsNullOrEmpty(txtAmount))
            {
                montante = null;
            }
            else
            {
                montante = GetAmountDouble();
            }

            // IBAN 
            string strIbanDestino = DestinationAccount();

            if (!String.IsNullOrEmpty(txtAmount))
            {
                strIbanDestino = Regex.Replace(strIbanDestino, @"\s+", String.Empty);
            }

            // Beneficiary
            string txtDescription = AdditionalInformationListEntry.InputTextField.InputValue;

            // Email (Notificação)
            string txtEmail = ListEntryEmailNotification.InputTextField.InputValue;

            // Payee
            string nome = BeneficiaryListEntryInput.InputTextField.InputValue;

            // Only pre-authenticated flows carry a reference number; otherwise it is left unset.
            TransferenciaNacionalData data = new TransferenciaNacionalData
            {
                IsPreAuthenticated = this.IsPreAuthenticated
            };

            if (this.IsPreAuthenticated)
            {
                data.PreAuthenticatedReferenceNumber = this.PreAuthenticatedReferenceNumber;
            }

            TransferenciaNacionalInputDadosBeneficiario dadosBeneficiario = new TransferenciaNacionalInputDadosBeneficiario();
            TransferenciaNacionalInputDadosGerais dadosGeral = new TransferenciaNacionalInputDadosGerais();
            TransferenciaNacionalInputDadosOperacao dadosOperacao = new TransferenciaNacionalInputDadosOperacao();
            TransferenciaNacionalInputDadosOrdenante dadosOrdenante = new TransferenciaNacionalInputDadosOrdenante();
            TransferenciaNacionalInputDadosBancoBeneficiario dadosBanco = new TransferenciaNacionalInputDadosBancoBeneficiario();

            // dadosBeneficiario
            dadosBeneficiario.IBANContaBeneficiario = strIbanDestino;
            // This and the other literal codes and empty strings below are sent unchanged with
            // every request, whatever the form holds.
            dadosBeneficiario.TipoContaBeneficiario = "2";
            dadosBeneficiario.NomeBenificiario = nome;
            dadosBeneficiario.MoradaBeneficiario = "";
            dadosBeneficiario.LocalidadeBeneficiario = "";
            dadosBeneficiario.PaisBeneficiario = "PT";

            // dadosGerais
            dadosGeral.CodigoOrigem = "46";

            // dadosOperacao
            dadosOperacao.CodigoDespesas = "SHA";
            dadosOperacao.CodigoMoedaOperacao = "EUR";
            dadosOperacao.CodigoOperacao = "12";
            dadosOperacao.InformacaoComplementar = txtDescription;
            dadosOperacao.Montante = Convert.ToDecimal(montante);
            // The availability date is the device's current local date as zero-padded
            // day/month/four-digit year.
            dadosOperacao.DataDispinibilizacaoBeneficiario = DateTime.Now.ToString("dd/MM/yyyy");

            // Urgency
            dadosOperacao.Urgente = "3";

            // dadosOrdenante
            dadosOrdenante.ContaOrdenante = account;
            dadosOrdenante.CodigoMoedaContaOrdenante = "EUR";
            dadosOrdenante.CodigoTransaccao = "10";

            dadosOrdenante.TipoNotificacao = "1";
            // The email is trimmed, and it is sent only while the notification switch is on;
            // otherwise the contact is an empty string.
            string patternEmail = string.IsNullOrWhiteSpace(txtEmail) ? string.Empty : txtEmail.Trim();
            dadosOrdenante.ContactoNotificacao = ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn ? patternEmail : string.Empty;
            // Reads from AccountsManager.AccountAssociatedData and CAOnlineSession.Current, so
            // both must be populated when this runs.
            dadosOrdenante.NomeOrdenante = AccountsManager.AccountAssociatedData.CustomerName;
            dadosOrdenante.PaisOrdenante = "PT";
            dadosOrdenante.SubscriptionId = CAOnlineSession.Current.SubscriptionId;
            dadosOrdenante.TipoOrdenante = "1";

            if (!string.IsNullOrWhiteSpace(dadosOrdenante.ContactoNotificacao))
            {
                dadosOrdenante.ContactoNotificacao = dadosOrdenante.ContactoNotificacao.Trim();
            }

            // dadosbanco
            dadosBanco.BICBancoBeneficiario = "";
            dadosBanco.NomeBancoBeneficiario = "";
            dadosBanco.BalcaoBancoBeneficiario = "";
            dadosBanco.EnderecoBancoBeneficiario = "";
            dadosBanco.CodigoPaisBancoBeneficiario = "PT";

            data.dadosBeneficiario = dadosBeneficiario;
            data.dadosGerais = dadosGeral;
            data.dadosOperacao = dadosOperacao;
            data.dadosOrdenante = dadosOrdenante;
            data.dadosBancoBeneficiario = dadosBanco;

            return data;
        }

        /// <summary>
        /// Returns true only when GetInputData returns data and BuildErrorMessage yields nothing
        /// but whitespace.
        /// </summary>
        public override bool ValidateFieldsForButtonStyle()
        {
            var data = GetInputData();

            if (data != null)
            {
                var result = BuildErrorMessage(data);

                if (string.IsNullOrWhiteSpace(result)) return true;
            }

            return false;
        }

        /// <summary>
        /// Appends the IBAN error, plus a newline, to whatever the base reports. It reads inputData
        /// as the TransferenciaNacionalData that GetInputData builds.
        /// </summary>
        public override string BuildErrorMessage(InputData inputData)
        {
            var result = base.BuildErrorMessage(inputData);

            StringBuilder sb = new StringBuilder().Append(result);

            // Account
            var input = inputData as TransferenciaNacionalData;

            // A blank IBAN, an invalid IBAN and a CA IBAN are all rejected with the same message.
            if (string.IsNullOrWhiteSpace(input.dadosBeneficiario.IBANContaBeneficiario) || !VMValidations.IsValidIBAN(input.dadosBeneficiario.IBANContaBeneficiario) || VMValidations.IsValidCAIBAN(input.dadosBeneficiario.IBANContaBeneficiario))
            {
                string errorMsg = LanguageService[TextResource.MESSAGE, "Ecra_Message_IbanContaDestino_Invalida", "!IBAN destino inválido!" ];
                sb.Append(errorMsg);
                sb.Append("\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Records the help navigation in analytics, then shows the immediate transfer disclaimer
        /// with a close button.
        /// </summary>
        public override void ShowHelp()
        {
            var title = LanguageService[TextResource.MESSAGE, "Ecra_Title_Ajuda"];
            var message = LanguageService[TextResource.MESSAGE, "Ecra_Message_DisclaimerTransferenciaImediata"];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.ImmediateTransferNav, AnalyticsEvents.HelpNav);
            NavigationService.ShowHelp(title, message, LanguageService[TextResource.CONTROLS, "Controls_Label_btnFechar"]);
        }

        public override void ChangeLimits(bool isImmediate)
        {
        }
    }
}
