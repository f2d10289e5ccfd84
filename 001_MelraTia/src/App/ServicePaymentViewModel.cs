/*
 * View model for a service payment screen. CreateDataList (run from ViewDidLoad) builds the entry
 * list: account selector, section title, entity, reference, amount, email switch and an
 * amount-range disclaimer; the email field is inserted below the switch only while the switch is
 * on. GetInputData gathers the entries into a PagamentoServicosData, which BuildErrorMessage and
 * ValidateFields then check. FillWithData refills the screen from a stored operation item; for a
 * pre-authenticated item it locks the inputs and takes the amount range from the item. The methods
 * after CreateDataList dereference the entries it creates, so it must run first.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using meltania.Proxies;
using AlriTo.Core.Data;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.App
{
    public class ServicePaymentViewModel : BaseTransactionViewModel
    {
        public override string AnalyticsScreenName
        {
            get { return AnalyticsEvents.ServicesPaymentNav; }
        }

        public VMListEntryTextInput EntityListEntry { get; set; }
        public VMListEntryTextInput ReferenceListEntry { get; set; }
        public VMListEntryTextInput EmailNotificationListEntry { get; set; }
        public VMListEntryDetail TitleListEntry { get; set; }
        public VMListEntrySwitch EmailSwitchListEntry { get; set; }
        /// <summary>
        /// Set by the constructors and changed later by BlockInput (true) and UnBlockInput (false).
        /// GetInputData and FillFromFrequent branch on its current value.
        /// </summary>
        public bool IsPreAuthenticated { get; set; }
        /// <summary>
        /// Taken from the item in FillWithData and cleared when a non-pre-authenticated item
        /// replaces a pre-authenticated one. GetInputData copies it only while IsPreAuthenticated
        /// is true.
        /// </summary>
        protected string PreAuthenticatedReferenceNumber { get; set; }
        public VMListEntryDetail MinMaxAmountListEntry { get; set; }

        /// <summary>
        /// Raised by FillWithData after it has changed the selected account, so listeners can
        /// redraw the selector.
        /// </summary>
        public event EventHandler RefreshAccountSelectorEvent;

        public override PreProcessedOperationType FrequentType
        {
            get { return PreProcessedOperationType.PAGAMENTO_SERVICOS_COMPRAS; }
        }

        /// <summary>
        /// A call with no arguments binds here rather than to the optional-parameter overload,
        /// because C# prefers the candidate that needs no default arguments. Only this constructor
        /// turns on the help icon.
        /// </summary>
        public ServicePaymentViewModel() : base(TransactionType.PagamentoServicos)
        {
            IsPreAuthenticated = false;
            InitializeViewModel();
            HelpIconVisible = true;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves HelpIconVisible unchanged.
        /// </summary>
        public ServicePaymentViewModel(bool isPreAuthenticated = false) : base(TransactionType.PagamentoServicos)
        {
            IsPreAuthenticated = isPreAuthenticated;
            InitializeViewModel();
        }

        private void InitializeViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_PagamentoServicosCompras", "!Pagamento de Serviços/Compras!", TextResource.MENUS];
            // The range must be set here, before CreateDataList, because the disclaimer entry
            // reads MinAmountValue and MaxAmountValue when it is first created.
            SetDefaultMinMaxAmountValues();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // The location ID is set before base.ViewWillAppear runs, so the base logic already
            // sees this screen's location.
            EvreTor.Instance.LocationID = GetLocationIDString("servicepayment");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Each limit is parsed from localized message text with double.Parse, which uses the
        /// current culture. If the parse throws for any reason, including empty or missing text,
        /// the limit falls back to 0.01 or 99999.99. The two limits fall back independently of each
        /// other.
        /// </summary>
        private void SetDefaultMinMaxAmountValues()
        {
            try
            {
                MinAmountValue = double.Parse(LanguageService["Ecra_Message_MinAmountPagamentoServicos", string.Empty, TextResource.MESSAGE]);
            }
            catch (Exception)
            {
                MinAmountValue = 0.01;
            }

            try
            {
                MaxAmountValue = double.Parse(LanguageService["Ecra_Message_MaxAmountPagamentoServicos", string.Empty, TextResource.MESSAGE]);
            }
            catch (Exception)
            {
                MaxAmountValue = 99999.99;
            }
        }

        /// <summary>
        /// Entries are added in display order. The email field is created here but not added to the
        /// list; only the email switch toggle or the fill methods insert it.
        /// </summary>
        public override void CreateDataList()
        {
            base.CreateDataList();

            string paymentSectionTitle = LanguageService["Controls_Label_lblDadosPagamento", string.Empty, TextResource.CONTROLS];
            string entityLabelText = LanguageService["Controls_Label_lblEntidade", string.Empty, TextResource.CONTROLS];
            string referenceLabelText = LanguageService["Controls_Label_lblReferencia", string.Empty, TextResource.CONTROLS];
            string isMandatoryText = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            string emailSwitchLabel = LanguageService["Controls_Label_chkEnviarNotificacao", string.Empty, TextResource.CONTROLS];
            string emailLabelText = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];

            ListEntryAccountSelector = new CAListEntryAccountSelector();
            TitleListEntry = new VMListEntryDetail(paymentSectionTitle, 1);
            EntityListEntry = new VMListEntryTextInput(entityLabelText, isMandatoryText);
            ReferenceListEntry = new VMListEntryTextInput(referenceLabelText, isMandatoryText);
            // Toggling the switch shows or hides the email field and restyles the confirm button,
            // because ValidateFieldsForButtonStyle only checks the email while the switch is on.
            // The callback returns an already completed task.
            EmailSwitchListEntry = new VMListEntrySwitch(emailSwitchLabel, () =>
            {
                UpdateEmailListEntryVisibility(EmailSwitchListEntry.OnOffSwitch.IsOn, EmailSwitchListEntry);
                UpdateConfirmButtonStyle();
                return Task.FromResult(0);
            });
            // The same localized text is used for both constructor arguments.
            EmailNotificationListEntry = new VMListEntryTextInput(emailLabelText, emailLabelText);

            // Entity input is limited to 5 digits and reference input to 9. Reaching either limit
            // triggers the MaxCharactersReached handlers set below.
            EntityListEntry.InputTextField.KeyboardType = KeyboardInputType.Numeric;
            EntityListEntry.InputTextField.MaxCharacters = 5;
            ReferenceListEntry.InputTextField.KeyboardType = KeyboardInputType.Numeric;
            ReferenceListEntry.InputTextField.MaxCharacters = 9;
            EmailNotificationListEntry.InputTextField.KeyboardType = KeyboardInputType.Email;
            EmailNotificationListEntry.InputTextField.MaxCharacters = 50;
            // Typing in the email field only restyles the button while the switch is on; with the
            // switch off, the email does not affect validity.
            EmailNotificationListEntry.InputTextField.TextChangedEvent += () =>
            {
                if (EmailSwitchListEntry.OnOffSwitch.IsOn)
                {
                    UpdateConfirmButtonStyle();
                }
            };

            DataList.List.Add(ListEntryAccountSelector);
            DataList.List.Add(TitleListEntry);

            BuildOperationsEntries(this.TitleListEntry);

            DataList.List.Add(EntityListEntry);
            DataList.List.Add(ReferenceListEntry);
            CreateAndAddAmountEntryList();
            DataList.List.Add(EmailSwitchListEntry);

            // Removing the handler before adding it keeps at most one subscription on each field.
            EntityListEntry.InputTextField.TextChangedEvent -= InputTextFieldOnTextChangedEvent;
            EntityListEntry.InputTextField.TextChangedEvent += InputTextFieldOnTextChangedEvent;

            ReferenceListEntry.InputTextField.TextChangedEvent -= InputTextFieldOnTextChangedEvent;
            ReferenceListEntry.InputTextField.TextChangedEvent += InputTextFieldOnTextChangedEvent;

            // Filling the field moves focus to the next field, so a full entity jumps to the
            // reference and a full reference jumps to the amount. AmountListEntry is read when the
            // limit is reached, not when the lambda is created.
            EntityListEntry.InputTextField.MaxCharactersReached = () =>
            {
                ReferenceListEntry.InputTextField.NeedsFocus();
                UpdateConfirmButtonStyle();
            };

            ReferenceListEntry.InputTextField.MaxCharactersReached = () =>
            {
                AmountListEntry.InputTextField.NeedsFocus();
                UpdateConfirmButtonStyle();
            };

            // If a disclaimer entry was already cached, that instance is returned with its text
            // unchanged.
            DataList.List.Add(MinMaxAmountDetailListEntry());

            UpdateView();
        }

        void InputTextFieldOnTextChangedEvent()
        {
            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// The amount is read as a double and cast to decimal. With the switch on, an email typed
        /// as "  x  " is sent as "x". With the switch off, ContactoNotificacao is an empty string
        /// rather than null. TipoNotificacao is always "1".
        /// </summary>
        public override InputData GetInputData()
        {
            decimal amount = (decimal)GetAmountDouble();
            string email = string.Empty;

            if (EmailSwitchListEntry.OnOffSwitch.IsOn)
            {
                email = EmailNotificationListEntry.InputTextField.InputValue;

                if (!string.IsNullOrWhiteSpace(email))
                {
                    email = email.Trim();
                }
            }

            var inputData = new PagamentoServicosData()
            {
                IsPreAuthenticated = IsPreAuthenticated,
                CID = ListEntryAccountSelector.SelectedAccountNumber,
                ENTIDAD = EntityListEntry.InputTextField.InputValue,
                REFPAG = ReferenceListEntry.InputTextField.InputValue,
                TAMT = amount,
                TipoNotificacao = "1",
                ContactoNotificacao = email
            };

            // The reference number is attached only in pre-authenticated mode; otherwise that
            // property is left unset.
            if (IsPreAuthenticated)
            {
                inputData.PreAuthenticatedReferenceNumber = PreAuthenticatedReferenceNumber;
            }

            return inputData;
        }

        /// <summary>
        /// Expects the PagamentoServicosData produced by GetInputData. Each failed check appends
        /// its localized message and a newline after the base error text, so two failures give two
        /// lines.
        /// </summary>
        public override string BuildErrorMessage(InputData inputData)
        {
            var baseError = base.BuildErrorMessage(inputData);

            var serviceData = inputData as PagamentoServicosData;

            StringBuilder sb = new StringBuilder();

            sb.Append(baseError);

            if (!VMValidations.IsValidEntity(serviceData.ENTIDAD))
            {
                sb.Append(LanguageService["Ecra_Message_Entidade_Tamanho", string.Empty, TextResource.MESSAGE]);
                sb.Append("\n");
            }

            // A null reference is reported here directly, without passing it to IsValidReference.
            if (serviceData.REFPAG == null || !VMValidations.IsValidReference(serviceData.REFPAG))
            {
                sb.Append(LanguageService["Ecra_Message_Referencia_Tamanho", string.Empty, TextResource.MESSAGE]);
                sb.Append("\n");
            }

            // The email is checked only while the switch is on. A blank value fails before
            // IsValidEmail is called.
            if (EmailSwitchListEntry.OnOffSwitch.IsOn)
            {
                if (string.IsNullOrWhiteSpace(serviceData.ContactoNotificacao) || !VMValidations.IsValidEmail(serviceData.ContactoNotificacao))
                {
                    sb.Append(LanguageService["Ecra_Message_EmailInvalido", string.Empty, TextResource.MESSAGE]);
                    sb.Append("\n");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Checks only the entity and the reference. Email validity is covered by BuildErrorMessage
        /// and ValidateFieldsForButtonStyle.
        /// </summary>
        public override bool ValidateFields(InputData inputData)
        {
            var serviceData = inputData as PagamentoServicosData;
            return VMValidations.IsValidEntity(serviceData.ENTIDAD)
                && VMValidations.IsValidReference(serviceData.REFPAG);
        }

        /// <summary>
        /// Returns true when the email entry does not exist yet or the switch is off or missing.
        /// Otherwise the trimmed text must be non-blank and pass IsValidEmail. This reads the
        /// field's Text, while GetInputData reads InputValue.
        /// </summary>
        public override bool ValidateFieldsForButtonStyle()
        {
            if (EmailNotificationListEntry == null)
                return true;

            var email = EmailNotificationListEntry.InputTextField.Text;

            if (!string.IsNullOrWhiteSpace(email))
            {
                email = email.Trim();
            }

            if (EmailSwitchListEntry == null || !EmailSwitchListEntry.OnOffSwitch.IsOn)
                return true;

            return !string.IsNullOrWhiteSpace(email) && VMValidations.IsValidEmail(email);
        }

        /// <summary>
        /// The Contains checks make repeated calls harmless: the field is never inserted twice and
        /// never removed when it is absent.
        /// </summary>
        void UpdateEmailListEntryVisibility(bool isVisible, VMListEntrySwitch emailSwitchListEntry)
        {
            if (isVisible && !DataList.List.Contains(EmailNotificationListEntry))
            {
                VMDataListUtils.InsertBelow(DataList.List, EmailNotificationListEntry, emailSwitchListEntry);
            }
            else if (!isVisible && DataList.List.Contains(EmailNotificationListEntry))
            {
                DataList.List.Remove(EmailNotificationListEntry);
            }
            UpdateView();
        }

        /// <summary>
        /// Three cases. A pre-authenticated item stores its reference number and locks the inputs,
        /// with the email switch on when the item has a contact. A normal item arriving while the
        /// view model is still pre-authenticated clears the reference, unlocks the inputs and
        /// restores the default range. A normal item in normal mode skips both branches. BlockInput
        /// and UnBlockInput set IsPreAuthenticated before FillFromFrequent reads it. The account
        /// and view refreshes run after the fields are filled.
        /// </summary>
        public override void FillWithData(PreProcessedOperationsDataItem output)
        {
            base.FillWithData(output);
            var data = output.Data as PagamentoServicosInput;
            if (output.IsPreAuthenticated)
            {
                PreAuthenticatedReferenceNumber = output.ReferenceNumber;
                var hasEmail = data != null && data.ContactoNotificacao != null;
                BlockInput(hasEmail);
            }
            else if (IsPreAuthenticated)
            {
                PreAuthenticatedReferenceNumber = null;
                UnBlockInput();
                SetDefaultMinMaxAmountValues();
                UpdateMinMaxAmountDetailLabel();
            }
            FillFromFrequent(output);
            AccountsManager.SelectedAccount.AccountNumber = data.CID;
            ListEntryAccountSelector.UpdateComponent();
            RefreshAccountSelector();
            UpdateView();
            UpdateConfirmButtonStyle();
        }

        void RefreshAccountSelector()
        {
            RefreshAccountSelectorEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Re-enables every input. The email field is shown or hidden to match the switch's current
        /// state.
        /// </summary>
        void UnBlockInput()
        {
            IsPreAuthenticated = false;
            ListEntryAccountSelector.ActionEnabled = true;
            EntityListEntry.InputTextField.Enable = true;
            ReferenceListEntry.InputTextField.Enable = true;
            AmountListEntry.InputTextField.Enable = true;
            EmailNotificationListEntry.InputTextField.Enable = true;
            EmailSwitchListEntry.OnOffSwitch.IsDisable = false;
            UpdateRelatedFieldVisibility(EmailSwitchListEntry, EmailNotificationListEntry, EmailSwitchListEntry.OnOffSwitch.IsOn);
        }

        /// <summary>
        /// Disables every input and forces the switch to hasEmail. AddEmail makes sure the switch
        /// and field exist and are in the list before visibility is synced.
        /// </summary>
        void BlockInput(bool hasEmail = false)
        {
            IsPreAuthenticated = true;
            ListEntryAccountSelector.ActionEnabled = false;
            ReferenceListEntry.InputTextField.Enable = false;
            EntityListEntry.InputTextField.Enable = false;
            AmountListEntry.InputTextField.Enable = false;
            EmailNotificationListEntry.InputTextField.Enable = false;
            EmailSwitchListEntry.OnOffSwitch.IsDisable = true;
            EmailSwitchListEntry.OnOffSwitch.IsOn = hasEmail;
            AddEmail();
            UpdateRelatedFieldVisibility(EmailSwitchListEntry, EmailNotificationListEntry, EmailSwitchListEntry.OnOffSwitch.IsOn);
        }

        /// <summary>
        /// Expects the item's Data to be a PagamentoServicosInput. The amount comes from the item's
        /// default when UseDefaultAmount is set, and from the stored TAMT otherwise. Entity and
        /// reference are overwritten only by non-blank stored values, so blank ones keep what is
        /// already on screen.
        /// </summary>
        void FillFromFrequent(PreProcessedOperationsDataItem data)
        {
            var serviceData = data.Data as PagamentoServicosInput;
            AccountsManager.SetSelectedAcount(serviceData.CID);

            if (data.UseDefaultAmount)
            {
                AmountListEntry.InputTextField.SetInputValueAmount(data.DefaultAmount);
            }
            else
            {
                AmountListEntry.InputTextField.SetInputValueAmount(VMFormatter.ToAmountFormat(serviceData.TAMT));
            }

            if (!string.IsNullOrWhiteSpace(serviceData.ENTIDAD))
            {
                EntityListEntry.InputTextField.InputValue = serviceData.ENTIDAD;
            }

            if (!string.IsNullOrWhiteSpace(serviceData.REFPAG))
            {
                ReferenceListEntry.InputTextField.InputValue = serviceData.REFPAG;
            }

            string email = string.Empty;

            // A non-null contact turns the switch on, even an empty one. In pre-authenticated mode
            // the list itself is not edited here, because BlockInput has already done it.
            if (serviceData.ContactoNotificacao != null)
            {
                email = serviceData.ContactoNotificacao;
                EmailSwitchListEntry.OnOffSwitch.IsOn = true;
                if (!IsPreAuthenticated)
                {
                    AddEmail();
                    UpdateRelatedFieldVisibility(EmailSwitchListEntry, EmailNotificationListEntry, EmailSwitchListEntry.OnOffSwitch.IsOn);
                }
            }
            else
            {
                EmailSwitchListEntry.OnOffSwitch.IsOn = false;
                if (!IsPreAuthenticated)
                {
                    UpdateRelatedFieldVisibility(EmailSwitchListEntry, EmailNotificationListEntry, EmailSwitchListEntry.OnOffSwitch.IsOn);
                }
            }

            // Only a pre-authenticated item replaces the amount range. The disclaimer is refreshed
            // because its text is fixed when the entry is first created.
            if (IsPreAuthenticated)
            {
                MinAmountValue = Convert.ToDouble(data.MinAmount);
                MaxAmountValue = Convert.ToDouble(data.MaxAmount);
                UpdateMinMaxAmountDetailLabel();
            }

            // Set after the switch handling, so the field ends up empty when the item has no
            // contact.
            EmailNotificationListEntry.InputTextField.InputValue = email;

            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Inserts the entry directly below aboveEntry when it should be visible and is missing,
        /// and removes it when it should be hidden and is present. The view is refreshed in every
        /// case.
        /// </summary>
        public void UpdateRelatedFieldVisibility(VMListEntry aboveEntry, VMListEntry entry, bool visible)
        {
            if (visible && !DataList.List.Contains(entry))
            {
                VMDataListUtils.InsertBelow(DataList.List, entry, aboveEntry);
            }
            else if (!visible && DataList.List.Contains(entry))
            {
                DataList.List.Remove(entry);
            }

            UpdateView();
        }

        /// <summary>
        /// Creates the switch and the email field only if they are null. A switch created here only
        /// toggles visibility on change; it does not restyle the button the way the switch from
        /// CreateDataList does. A missing switch is appended to the end of the list. The field is
        /// inserted below the switch only while the switch is on.
        /// </summary>
        public void AddEmail()
        {
            if (EmailSwitchListEntry == null)
            {
                var operationEnvioEmail = LanguageService["Controls_Title_lblEmailNotification", "!Enviar Notificação Email?!", TextResource.CONTROLS];
                EmailSwitchListEntry = new VMListEntrySwitch(operationEnvioEmail, () =>
                {
                    UpdateRelatedFieldVisibility(EmailSwitchListEntry, EmailNotificationListEntry, EmailSwitchListEntry.OnOffSwitch.IsOn);
                    return Task.FromResult(0);
                });
            }
            if (!DataList.List.Contains(EmailSwitchListEntry))
                DataList.List.Add(EmailSwitchListEntry);

            if (EmailNotificationListEntry == null)
            {
                string emailSwitchLabel = LanguageService["Controls_Label_chkEnviarNotificacao", string.Empty, TextResource.CONTROLS];
                string emailLabelText = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];

                EmailNotificationListEntry = new VMListEntryTextInput(emailSwitchLabel, emailLabelText);
                EmailNotificationListEntry.InputTextField.KeyboardType = KeyboardInputType.Email;
                EmailNotificationListEntry.InputTextField.MaxCharacters = 50;
                EmailNotificationListEntry.InputTextField.TextChangedEvent += () =>
                {
                    if (EmailSwitchListEntry.OnOffSwitch.IsOn)
                    {
                        UpdateConfirmButtonStyle();
                    }
                };
            }
            if (EmailSwitchListEntry.OnOffSwitch.IsOn)
            {
                if (!DataList.List.Contains(EmailNotificationListEntry))
                {
                    VMDataListUtils.InsertBelow(DataList.List, EmailNotificationListEntry, EmailSwitchListEntry);
                }
            }
        }
        /// <summary>
        /// Built once from the range current at that moment and cached in MinMaxAmountListEntry.
        /// Later range changes need UpdateMinMaxAmountDetailLabel.
        /// </summary>
        public VMListEntryDetail MinMaxAmountDetailListEntry()
        {
            if (MinMaxAmountListEntry != null)
            {
                return MinMaxAmountListEntry;
            }

            var disclaimer = string.Format(LanguageService["Controls_Label_lblDisclaimerAmountRangePagamentoServicos", string.Empty, TextResource.CONTROLS], VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));
            MinMaxAmountListEntry = new VMListEntryDetail(disclaimer, 1, EntryDetailType.Disclaimer);

            return MinMaxAmountListEntry;
        }

        /// <summary>
        /// Rewrites the cached entry's text with the current MinAmountValue and MaxAmountValue,
        /// then asks the label to redraw.
        /// </summary>
        void UpdateMinMaxAmountDetailLabel()
        {
            MinMaxAmountDetailListEntry().DetailLabel.Text = string.Format(LanguageService["Controls_Label_lblDisclaimerAmountRangePagamentoServicos", string.Empty, TextResource.CONTROLS], VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));
            MinMaxAmountDetailListEntry().DetailLabel.UpdateComponent();
        }

        /// <summary>
        /// Logs the navigation from this screen to help before showing the help dialog with a
        /// localized close button.
        /// </summary>
        public override void ShowHelp()
        {
            string title = LanguageService["Ecra_Title_Ajuda", string.Empty, TextResource.MESSAGE];
            string message = LanguageService["Ecra_Message_DisclaimerPagamentoServicos", string.Empty, TextResource.MESSAGE];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.ServicesPaymentNav, AnalyticsEvents.HelpNav);
            NavigationService.ShowHelp(title, message, LanguageService["Controls_Label_btnFechar", string.Empty, TextResource.CONTROLS]);
        }
    }
}
