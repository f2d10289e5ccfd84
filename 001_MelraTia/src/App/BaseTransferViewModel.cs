/*
 * Transfer screens share this base to build their form as an ordered DataList of entries, turn it
 * into a TransferenciaData request, check the amount and e-mail, and refill the form from a saved
 * beneficiary or operation. Subclasses supply the destination-account entry, the limits entry and
 * the limit changes through the abstract members. FillWithData and FillFromFrequent load a
 * frequent or pre-authenticated operation; a pre-authenticated one locks the form through
 * BlockInput, and UnBlockInput reverses that when a normal item or a beneficiary is picked. The
 * fill, lock and input methods read entries that CreateDataList creates, so ViewDidLoad must have
 * run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DorroVan;
using ISO._4217;
using AlriTo.Core.Data;
using MelraTia.Core;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Enum;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.ViewModels;
using AlriTo.Core;

namespace MelraTia.App
{
    /// <summary>
    /// Some steps branch on the runtime type of the concrete subclass (interbank, immediate or
    /// PelneRex), so adding a subclass means checking each such switch.
    /// </summary>
    public abstract class BaseTransferViewModel : BaseTransactionViewModel
    {
        /// <summary>
        /// CreateDataList calls this once and appends the returned entry right after the
        /// beneficiary favourites title, ahead of the beneficiary input.
        /// </summary>
        public abstract VMListEntry DestinationAccountEntry();

        /// <summary>
        /// UpdateMinMaxAmountDetailLabel sets the text on the result of one call and refreshes the
        /// result of a second call, so the label only changes on screen if every call returns the
        /// same instance.
        /// </summary>
        public abstract VMListEntryDetail MinMaxAmountDetailListEntry();

        /// <summary>
        /// Called by the immediate-transfer switch with its new on/off state, before that state is
        /// copied to EvreTor.
        /// </summary>
        public abstract void ChangeLimits(bool isImmediate);

        /// <summary>
        /// Raw text of the destination account; GetInputData strips its whitespace before it is
        /// sent as nib, and GetBeneficiary sends it as given.
        /// </summary>
        public abstract string DestinationAccount();

        /// <summary>
        /// FillWithBeneficiary and FillFromFrequent write the saved destination through this.
        /// </summary>
        public abstract void SetDestinationAccount(string account);

        /// <summary>
        /// BlockInput passes false and UnBlockInput passes true, so the destination control follows
        /// the pre-authenticated lock.
        /// </summary>
        public abstract void EnableDestinationAccountControl(bool isEnabled);

        /// <summary>
        /// Runs when the screen leaves the pre-authenticated state, before
        /// UpdateMinMaxAmountDetailLabel reprints the limits.
        /// </summary>
        public abstract void SetDefaultMinMaxAmountValues();

        /// <summary>
        /// Created only for the interbank and immediate subclasses, and only when ShowBeneficiary
        /// is set; stays null otherwise.
        /// </summary>
        public VMListEntryTextInput BeneficiaryListEntryInput { get; set; }
        /// <summary>
        /// Created only for PelneRexTransferViewModel when ShowBeneficiary is set.
        /// </summary>
        public VMListEntrySubtitle BeneficiaryListEntryDetail { get; set; }

        /// <summary>
        /// Raised at the end of FillWithData, after the selected account may have changed.
        /// </summary>
        public event EventHandler RefreshAccountSelectorEvent;

        /// <summary>
        /// Created only when ShowInformation is set; BlockInput and UnBlockInput read it without a
        /// null check.
        /// </summary>
        public VMListEntryTextInput AdditionalInformationListEntry { get; set; }

        /// <summary>
        /// Sits in DataList only while the e-mail switch is on; AddEmail and
        /// UpdateRelatedFieldVisibility insert or remove it directly below the switch.
        /// </summary>
        public VMListEntryTextInput ListEntryEmailNotification { get; set; }

        /// <summary>
        /// Its on/off state decides whether GetInputData sends the e-mail address and whether
        /// BuildErrorMessage checks it.
        /// </summary>
        public VMListEntrySwitch ListEntryEmailNotificationSwitch { get; set; }

        public VMListEntryDetail OperationTitleListEntry { get; set; }

        public VMListEntryDetail PaymentTitle { get; set; }

        /// <summary>
        /// Row with the frequents button and the personal list button; each click runs its action
        /// on the thread pool.
        /// </summary>
        public VMListEntryTwoButton ListEntryFrequentsAuthenticatedTwoButton { get; set; }

        /// <summary>
        /// Set once by the constructor.
        /// </summary>
        protected TransferType TransferType { get; set; }

        public VMListEntrySwitch ListEntryImmediateTransferSwitch { get; set; }

        /// <summary>
        /// Fixed by the constructor; decides whether a beneficiary entry is built and whether
        /// GetInputData reads a beneficiary name.
        /// </summary>
        private bool ShowBeneficiary
        {
            get;
        }

        /// <summary>
        /// Fixed by the constructor; decides whether the complementary-information entry exists and
        /// whether its text is sent as description.
        /// </summary>
        private bool ShowInformation
        {
            get;
        }

        /// <summary>
        /// Set to true by BlockInput and to false by UnBlockInput, copied into every
        /// TransferenciaData, and read by the fill methods to decide whether the e-mail field may
        /// be shown.
        /// </summary>
        public bool IsPreAuthenticated { get; set; }

        /// <summary>
        /// Reference of the loaded pre-authenticated operation; it is cleared when the screen is
        /// unlocked and attached to the request only while IsPreAuthenticated is true.
        /// </summary>
        protected string PreAuthenticatedReferenceNumber { get; set; }

        /// <summary>
        /// The optional flags default to false, so a subclass that passes nothing gets no
        /// beneficiary entry, no complementary-information entry and an unlocked form.
        /// </summary>
        protected BaseTransferViewModel(TransferType type, TransactionType typeTransaction, bool showBenefeciary = false, bool showInformation = false, bool isPreAuthenticated = false) : base(typeTransaction)
        {
            TransferType = type;
            ShowBeneficiary = showBenefeciary;
            ShowInformation = showInformation;
            IsPreAuthenticated = isPreAuthenticated;
        }

        #region Life Cycle

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The selection manager is reset before CreateDataList builds the entries.
            VMMultipleSelectionManager.Reset();

            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Clears the global challenge flag each time the screen comes back into view.
            EvreTor.Instance.IsFromChallenge = false;
        }

        #endregion

        #region DataList
        /// <summary>
        /// The entries are appended in display order: account selector, operations title, frequents
        /// row, favourites title, destination, beneficiary, transfer title, amount, complementary
        /// information, immediate switch, e-mail switch and field, limits.
        /// </summary>
        public override void CreateDataList()
        {
            base.CreateDataList();

            // The fill and lock methods later update and enable or disable this selector.
            ListEntryAccountSelector = new CAListEntryAccountSelector();
            DataList.List.Add(ListEntryAccountSelector);

            string operations = LanguageService["Controls_Title_lblOperations", "!Operações!", TextResource.CONTROLS];
            OperationTitleListEntry = new VMListEntryDetail(operations);
            DataList.List.Add(OperationTitleListEntry);

            // RightText layout: the first button shows the frequents label and the second shows
            // the personal-list label, both in upper case.
            ListEntryFrequentsAuthenticatedTwoButton = new VMListEntryTwoButton() 
            { 
                Type = VMListEntryTwoButton.TwoButtonType.RightText 
            };
            ListEntryFrequentsAuthenticatedTwoButton.OneButton = new VMUIComponentButton() 
            { 
                Text = LanguageService["Ecra_Title_Frequentes", "!FREQUENTES!", TextResource.ECRAS].ToUpper(),
                BackgroundColor = VMColor.Transparent,
                TextColor = VMColor.CADarkGray,
                OnClick = new Func<Task>(() => Task.Run(FrequentButtonAction))
            };
            ListEntryFrequentsAuthenticatedTwoButton.TwoButton = new VMUIComponentButton() 
            { 
                Text = LanguageService["Ecra_Title_ListaPessoalTransaccoesFinanceiras", "!Lista Pessoal de Transacções Financeiras!", TextResource.ECRAS].ToUpper(),
                BackgroundColor = VMColor.Transparent,
                TextColor = VMColor.CADarkGray,
                OnClick = new Func<Task>(() =>  Task.Run(PreAuthButtonAction))
            };
            DataList.List.Add(ListEntryFrequentsAuthenticatedTwoButton);

            // Only the interbank and immediate subclasses get a favourites title; its star opens
            // their own PayeesButtonAction on a background task, so other subclasses show no title
            // row here.
            switch (this)
            {
                case InterbankTransferViewModel _:
                    Func<Task> exec = async () =>
                    {
                        await Task.Run(() =>
                        {
                            InterbankTransferViewModel viewModel = this as InterbankTransferViewModel;
                            viewModel.PayeesButtonAction();
                        });
                    };
                    DataList.List.Add(new VMListEntryBeneficiaryFavsTitle(LanguageService["Controls_Label_lblDadosBeneficiario", "!DADOS DO BENEFICIARIO!", TextResource.CONTROLS], "favorite", "favorite_selected", exec));
                    break;
                case ImmediateTransferViewModel _:
                    Func<Task> exec2 = async () =>
                    {
                        await Task.Run(() =>
                        {
                            ImmediateTransferViewModel viewModel = this as ImmediateTransferViewModel;
                            viewModel.PayeesButtonAction();
                        });
                    };
                    DataList.List.Add(new VMListEntryBeneficiaryFavsTitle(LanguageService["Controls_Label_lblDadosBeneficiario", "!DADOS DO BENEFICIARIO!", TextResource.CONTROLS], "favorite", "favorite_selected", exec2));
                    break;
            }

            // The subclass's destination entry goes right after the favourites title, or after the
            // frequents row when no title was added.
            var destinationEntry = DestinationAccountEntry();
            DataList.List.Add(destinationEntry);

            // Placeholder text for the beneficiary input; it has no fallback text.
            string obligatory = LanguageService["Controls_Label_lblObrigatorio", string.Empty, TextResource.CONTROLS];
            // PelneRexTransferViewModel builds a hidden subtitle entry that is never added to
            // DataList here. GetInputData still reads its SubtitleLabel for the beneficiary name.
            if (ShowBeneficiary == true)
            {
                string beneficiary = LanguageService["Controls_Label_lblBenificiario", "!Nome Beneficiário!", TextResource.CONTROLS];
                switch (this)
                {
                    case InterbankTransferViewModel _:
                    case ImmediateTransferViewModel _:
                        // The name is capped at 70 characters, and each edit or clear re-evaluates
                        // the confirm button.
                        BeneficiaryListEntryInput = new VMListEntryTextInput(beneficiary, obligatory) { InputTextField = { MaxCharacters = 70 } };
                        BeneficiaryListEntryInput.InputTextField.TextChangedEvent += () => UpdateConfirmButtonStyle();
                        BeneficiaryListEntryInput.InputTextField.UpdateTextOnClear = () => UpdateConfirmButtonStyle();
                        DataList.List.Add(BeneficiaryListEntryInput);
                        break;
                    case PelneRexTransferViewModel _:
                        // Created hidden with an empty subtitle; GetInputData reads the name from
                        // its SubtitleLabel.
                        BeneficiaryListEntryDetail = new VMListEntrySubtitle(beneficiary, string.Empty, PresentationType.FieldDynamic) { IsVisible = false };
                        break;
                }
            }

            var paymentTitle = LanguageService["Controls_Label_lblDadosTransferencia", string.Empty, TextResource.CONTROLS];
            PaymentTitle = new VMListEntryDetail(paymentTitle);
            DataList.List.Add(PaymentTitle);
            // The amount entries follow the transfer-data title.
            CreateAndAddAmountEntryList();

            if (ShowInformation == true)
            {
                string info = LanguageService["Controls_Label_lblInfoComplementar", "!Informação Complementar!", TextResource.CONTROLS];
                // Optional text capped at 140 characters with an empty placeholder; edits and
                // clears re-evaluate the confirm button.
                AdditionalInformationListEntry = new VMListEntryTextInput(info, "", PresentationTypeInput.InfoBottomField) { InputTextField = { MaxCharacters = 140 } };
                AdditionalInformationListEntry.InputTextField.TextChangedEvent += () => UpdateConfirmButtonStyle();
                AdditionalInformationListEntry.InputTextField.UpdateTextOnClear = () => UpdateConfirmButtonStyle();
                DataList.List.Add(AdditionalInformationListEntry);
            }

            if (this is InterbankTransferViewModel && !EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.Imediatas))
            {
                // AddImmediateTransferSwitch only adds the entry once, so a repeated
                // CreateDataList does not duplicate the switch in the list.
                AddImmediateTransferSwitch();
            }

            // The limits entry goes last, after the e-mail switch and the e-mail field if that
            // field is shown.
            AddEmail();
            DataList.List.Add(MinMaxAmountDetailListEntry());
        }

        /// <summary>
        /// Sends the destination account to the account-holder lookup through CallWebService and
        /// records the service name in ServiceCalled first; this method does not read the output
        /// itself. Being async void, it returns to the caller before the call finishes.
        /// </summary>
        public async void GetBeneficiary()
        {
            var input = new ConsultaNomeTitularContaDepositoInputData
            {
                NrConta = this.DestinationAccount()
            };

            ServiceCalled = "ConsultaNomeTitularContaDeposito";

            await CallWebService(async () =>
            {
                var output = await ServiceManager.Current.Invoke<ConsultaNomeTitularContaDeposito>(input);
                return output;
            }, true, string.Empty);
        }

        /// <summary>
        /// Creates the switch once and adds it to the list once, so calling it again neither
        /// rebuilds it nor adds a second copy.
        /// </summary>
        public void AddImmediateTransferSwitch()
        {
            if (ListEntryImmediateTransferSwitch == null)
            {
                string immediateLabel = LanguageService["Menu_Title_Transferencia_Imediata", "!Transferência Imediata!", TextResource.MENUS] + "?";
                ListEntryImmediateTransferSwitch = new VMListEntrySwitch(immediateLabel, () =>
                {
                    // Each toggle first lets the subclass change its limits, then publishes the
                    // new state on EvreTor.
                    ChangeLimits(ListEntryImmediateTransferSwitch.OnOffSwitch.IsOn);
                    EvreTor.Instance.IsOnImmediateTransferSwitch = ListEntryImmediateTransferSwitch.OnOffSwitch.IsOn;
                    return Task.FromResult(0);
                }, false);
                // Publishes the switch's initial state on EvreTor as soon as the switch is
                // created, before any toggle.
                EvreTor.Instance.IsOnImmediateTransferSwitch = ListEntryImmediateTransferSwitch.OnOffSwitch.IsOn;
            }

            if (DataList.List.Contains(ListEntryImmediateTransferSwitch) == false)
            {
                DataList.List.Add(ListEntryImmediateTransferSwitch);
            }
        }

        /// <summary>
        /// Idempotent like AddImmediateTransferSwitch: it builds the switch and field once, keeps
        /// the switch in the list, and inserts the field below the switch only while the switch is
        /// on. The lock and fill methods call it again to re-insert the field after changing the
        /// switch.
        /// </summary>
        public void AddEmail()
        {
            if (ListEntryEmailNotificationSwitch == null)
            {
                string emailLabel = LanguageService["Controls_Title_lblEmailNotification", "!Enviar Notificação Email?!", TextResource.CONTROLS];
                Func<Task> execution = () =>
                {
                    // Toggling shows or hides the address field directly below the switch and
                    // refreshes the view and the confirm button.
                    UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
                    return Task.FromResult(0);
                };
                ListEntryEmailNotificationSwitch = new VMListEntrySwitch(emailLabel, execution, false);
            }

            if (DataList.List.Contains(ListEntryEmailNotificationSwitch) == false)
            {
                DataList.List.Add(ListEntryEmailNotificationSwitch);
            }

            if (ListEntryEmailNotification == null)
            {
                string notification = LanguageService["Controls_Label_chkEnviarNotificacao", string.Empty, TextResource.CONTROLS];
                string email = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];
                // The address uses the e-mail keyboard and is capped at 50 characters.
                ListEntryEmailNotification = new VMListEntryTextInput(notification, email)
                {
                    InputTextField =
                    {
                        KeyboardType = KeyboardInputType.Email,
                        MaxCharacters = 50
                    }
                };

                // Edits change the confirm button only while the switch is on; with it off the
                // address is not sent, so it does not affect the button.
                ListEntryEmailNotification.InputTextField.TextChangedEvent += () =>
                {
                    if (ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn)
                    {
                        UpdateConfirmButtonStyle();
                    }
                };
            }

            // A switch that is already on, for example set by BlockInput, gets its field back
            // here.
            if (ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn)
            {
                if (DataList.List.Contains(ListEntryEmailNotification) == false)
                {
                    VMDataListUtils.InsertBelow(DataList.List, ListEntryEmailNotification, ListEntryEmailNotificationSwitch);
                }
            }
        }

        #endregion

        #region Prices
        /// <summary>
        /// Builds the interbank commission query from GetInputData, which also rewrites the amount
        /// field as a side effect. It casts the request object to TransferenciaData and reads it
        /// without a null check, so the request must be that type.
        /// </summary>
        public async Task<OutputData> CallPrices()
        {
            var transferInput = GetInputData() as TransferenciaData;
            var input = new ComissaoTransferenciaInterbancariaData()
            {
                ContaDestino = transferInput.nib,
                ContaOrigem = transferInput.accountNumber,
                DataValor = DateTime.MinValue,
                Montante = (decimal)transferInput.amount
            };
            // Returns the service output without inspecting it.
            var output = await ServiceManager.Current.Invoke<PrecarioDadosComissaoTransferenciaInterbancaria>(input);
            return output;
        }
        #endregion

        #region changes
        /// <summary>
        /// Inserts the entry below aboveEntry only when it is absent and removes it only when
        /// present, so repeated calls with the same flag leave the list unchanged; the view and the
        /// confirm button are refreshed every time.
        /// </summary>
        public void UpdateRelatedFieldVisibility(VMListEntry aboveEntry, VMListEntry entry, bool visible)
        {
            if (visible == true && DataList.List.Contains(entry) == false)
            {
                VMDataListUtils.InsertBelow(DataList.List, entry, aboveEntry);
            }
            else if (visible == false && DataList.List.Contains(entry) == true)
            {
                DataList.List.Remove(entry);
            }

            UpdateView();
            UpdateConfirmButtonStyle();
        }
        #endregion

        #region Service Logic
        /// <summary>
        /// Reads the current form into a TransferenciaData. It normalises the amount and the
        /// destination text, and it sends the e-mail, the beneficiary name and the description only
        /// when their switch or flag is on.
        /// </summary>
        public override InputData GetInputData()
        {
            string originAccount = AccountsManager.SelectedAccount.AccountNumber;

            string amountValue = AmountListEntry.InputTextField.InputValue;
            double amount = 0.00;

            if (!string.IsNullOrEmpty(amountValue))
            {
                // Strips separators, whitespace and the euro sign and writes the result back to
                // the field. For example, "1.234,56 €" becomes "123456", the whole-cents form that
                // ValidateAmount(string) divides by 100.
                amountValue = amountValue.Replace(",", string.Empty);
                amountValue = amountValue.Replace(".", string.Empty);
                amountValue = Regex.Replace(amountValue, @"\s+", string.Empty);
                amountValue = Regex.Replace(amountValue, @"€", string.Empty);
                AmountListEntry.InputTextField.InputValue = amountValue;
            }

            // An empty amount leaves 0.00, which ValidateAmount(double?) treats like a missing
            // value.
            if (VMValidations.IsNullOrEmpty(amountValue) == false)
            {
                amount = GetAmountDouble();
            }

            string destinationAccount = DestinationAccount();

            if (!string.IsNullOrEmpty(destinationAccount))
            {
                // Spaces typed or pasted into the account number are removed before it is sent as
                // nib.
                destinationAccount = Regex.Replace(destinationAccount, @"\s+", string.Empty);
            }

            string email = string.Empty;

            // With the switch off, the contact is sent as an empty string even if the field still
            // holds an address.
            if (ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn)
            {
                email = ListEntryEmailNotification.InputTextField.InputValue;
                if (string.IsNullOrWhiteSpace(email) == false)
                {
                    email = email.Trim();
                }
            }

            string beneficiaryName = string.Empty;
            // The name comes from the editable input for the interbank and immediate subclasses
            // and from the hidden subtitle for PelneRex; any other subclass sends an empty string.
            if(ShowBeneficiary == true)
            {
                switch (this)
                {
                    case InterbankTransferViewModel _:
                    case ImmediateTransferViewModel _:
                        beneficiaryName = BeneficiaryListEntryInput.InputTextField.Text;
                        break;
                    case PelneRexTransferViewModel _:
                        beneficiaryName = BeneficiaryListEntryDetail.SubtitleLabel.Text;
                        break;
                }
            }

            var notification = new AlriTo.Core.Data.TransferenciaInterbancariaInputNotificacaoDetalhe()
            {
                Contacto = email,
            };

            // The description is read only when ShowInformation is set, because the information
            // entry exists only then.
            var transfer = new TransferenciaData
            {
                IsPreAuthenticated = IsPreAuthenticated,
                accountNumber = originAccount,
                amount = amount,
                nib = destinationAccount,
                description = ShowInformation ? AdditionalInformationListEntry.InputTextField.InputValue : string.Empty,
                Notificacao = notification,
                nomeBeneficiario = beneficiaryName
            };
            // The reference stays unset on the request unless the form is locked as
            // pre-authenticated.
            if (IsPreAuthenticated == true)
            {
                transfer.PreAuthenticatedReferenceNumber = PreAuthenticatedReferenceNumber;
            }

            return transfer;
        }
        #endregion

        #region Beneficiaries
        /// <summary>
        /// Runs PayeesButtonAction on the thread pool; as an async void method it returns before
        /// that action finishes.
        /// </summary>
        public async void NavigateToBeneficiaries()
        {
            await Task.Run(PayeesButtonAction);
        }
        #endregion

        #region Input Validation
        /// <summary>
        /// A non-empty string is read as whole cents, so "1500" is checked as 15.00 against the
        /// limits. Text that is not a plain number makes double.Parse throw instead of returning a
        /// message.
        /// </summary>
        public override string ValidateAmount(string amount)
        {
            if (VMValidations.IsNullOrEmpty(amount) == true)
            {
                // The switch only exists when AddImmediateTransferSwitch has run (the national
                // transfer with the immediate operation available); without it the plain message is shown.
                return this is ImmediateTransferViewModel || ListEntryImmediateTransferSwitch?.OnOffSwitch.IsOn == true 
                    ? LanguageService["Ecra_Message_MontanteInvalidoTransferenciaImediata", "!O campo 'Montante' tem de conter um valor entre 0,01 € e 15.000,00 €!", TextResource.MESSAGE] + "\n" 
                    : LanguageService["Ecra_Message_MontanteInvalido", string.Empty, TextResource.MESSAGE] + "\n";
            }
            return ValidateAmount(double.Parse(amount) / 100.00);
        }

        /// <summary>
        /// Checks run in order: missing or zero returns both the minimum and maximum messages, then
        /// below minimum, then above maximum. NaN fails both comparisons and so reaches its own
        /// check. With limits 0.01 and 15000, the value 20000 returns only the maximum message.
        /// </summary>
        public override string ValidateAmount(double? amount)
        {
            if (amount == null || amount == 0.00)
            {
                return string.Format(LanguageService["Ecra_Message_MinAmountInvalido", string.Empty, TextResource.MESSAGE] + "\n", MinAmountValue) +
                       string.Format(LanguageService["Ecra_Message_MaxAmountInvalido", string.Empty, TextResource.MESSAGE] + "\n", MaxAmountValue);
            }

            if (amount < MinAmountValue)
            {
                return string.Format(LanguageService["Ecra_Message_MinAmountInvalido", string.Empty, TextResource.MESSAGE] + "\n", MinAmountValue);
            }

            if (amount > MaxAmountValue)
            {
                return string.Format(LanguageService["Ecra_Message_MaxAmountInvalido", string.Empty, TextResource.MESSAGE] + "\n", MaxAmountValue);
            }

            if (Double.IsNaN((double)amount))
            {
                return this is ImmediateTransferViewModel || ListEntryImmediateTransferSwitch?.OnOffSwitch.IsOn == true
                    ? LanguageService["Ecra_Message_MontanteInvalidoTransferenciaImediata", string.Empty, TextResource.MESSAGE] + "\n"
                    : LanguageService["Ecra_Message_MontanteInvalido", string.Empty, TextResource.MESSAGE] + "\n";
            }

            return string.Empty;
        }

        /// <summary>
        /// Appends transfer-specific messages to the base message, one per line. The address is
        /// rejected only while the e-mail switch is on, when it is blank or fails IsValidEmail.
        /// </summary>
        public override string BuildErrorMessage(InputData inputData)
        {
            var baseMessage = base.BuildErrorMessage(inputData);
            var messageBuilder = new StringBuilder().Append(baseMessage);

            switch (inputData)
            {
                // Cases are tried in order, so national data matches here before the
                // TransferenciaData case is tried.
                case TransferenciaNacionalData transfer:
                    if (string.IsNullOrWhiteSpace(transfer.dadosBeneficiario.NomeBenificiario) == true)
                    {
                        messageBuilder.Append(LanguageService["Ecra_Message_NomeBeneficiario_Obrigatorio", "!Nome de beneficiário obrigatório!", TextResource.MESSAGE]);
                        messageBuilder.Append("\n");
                    }

                    string contact = transfer.dadosOrdenante.ContactoNotificacao;
                    if ((string.IsNullOrWhiteSpace(contact) == true || VMValidations.IsValidEmail(contact) == false) && ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn == true)
                    {
                        messageBuilder.Append(LanguageService["Ecra_Message_EmailInvalido", string.Empty, TextResource.MESSAGE]);
                        messageBuilder.Append("\n");
                    }
                    break;
                case TransferenciaData transfer:
                    string contactData = transfer.Notificacao.Contacto;
                    if ((string.IsNullOrWhiteSpace(contactData) == true || VMValidations.IsValidEmail(contactData) == false) && ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn == true)
                    {
                        messageBuilder.Append(LanguageService["Ecra_Message_EmailInvalido", string.Empty, TextResource.MESSAGE]);
                        messageBuilder.Append("\n");
                        // Besides reporting the error, it replaces the notification on the passed
                        // request with an empty contact, so the rejected address no longer rides
                        // on that object.
                        transfer.Notificacao = new AlriTo.Core.Data.TransferenciaInterbancariaInputNotificacaoDetalhe()
                        {
                            Contacto = string.Empty
                        };
                    }
                    break;
            }

            return messageBuilder.ToString();
        }
        #endregion
        #region Load Data

        /// <summary>
        /// Base filling always runs, even for a null item. Only national and interbank inputs go
        /// further. A pre-authenticated item locks the form; a normal item unlocks it only if it
        /// was locked, restoring the default limits. In both cases FillFromFrequent then copies the
        /// values, and the account selector and view are refreshed.
        /// </summary>
        public override void FillWithData(PreProcessedOperationsDataItem output)
        {
            base.FillWithData(output);
            var data = new TransactionDetailData();

            // The new TransactionDetailData is only a placeholder; each accepted case overwrites
            // it, and the default case returns.
            if (output == null)
            {
                return;
            }

            switch (output.Data)
            {
                case TransferenciaNacionalInput _:
                    data = output.Data as TransferenciaNacionalInput;
                    break;
                case TransferenciaInterbancariaInput _:
                    data = output.Data as TransferenciaInterbancariaInput;
                    break;
                default:
                    return;
            }

            if (output.IsPreAuthenticated == true)
            {
                PreAuthenticatedReferenceNumber = output.ReferenceNumber;

                bool hasEmail = false;
                if(data is TransferenciaNacionalInput _)
                {
                    hasEmail = (!VMValidations.IsNullOrEmpty((data as TransferenciaNacionalInput).dadosOrdenante.ContactoNotificacao));
                    // Overwrites the number on the currently selected account object instead of
                    // selecting another account.
                    AccountsManager.SelectedAccount.AccountNumber = (data as TransferenciaNacionalInput).dadosOrdenante.ContaOrdenante;
                }
                else
                {
                    // For interbank data, the e-mail flag and the account number are taken only
                    // when a notification block exists; otherwise the form locks with the switch
                    // off.
                    if((data as TransferenciaInterbancariaInput).Notificacao != null)
                    {
                        hasEmail = !VMValidations.IsNullOrEmpty((data as TransferenciaInterbancariaInput).Notificacao.Contacto);
                        AccountsManager.SelectedAccount.AccountNumber = (data as TransferenciaInterbancariaInput).accountNumber;
                    }
                }
                // The lock sets the e-mail switch to hasEmail, so the address field appears locked
                // only when the item carried a contact.
                BlockInput(hasEmail);
            }
            else if (IsPreAuthenticated)
            {
                // The reference is cleared before unlocking so it cannot be attached to a later
                // normal transfer.
                PreAuthenticatedReferenceNumber = null;
                UnBlockInput();
                SetDefaultMinMaxAmountValues();
                UpdateMinMaxAmountDetailLabel();
            }

            FillFromFrequent(output);

            ListEntryAccountSelector.UpdateComponent();
            RefreshAccountSelector();
            UpdateView();
        }

        private void RefreshAccountSelector()
        {
            // Subscribers receive this view model as sender and empty event arguments.
            RefreshAccountSelectorEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Reverses BlockInput and leaves the e-mail switch where it was, then shows or hides the
        /// address field to match it.
        /// </summary>
        private void UnBlockInput()
        {
            IsPreAuthenticated = false;

            ListEntryAccountSelector.ActionEnabled = true;

            EnableDestinationAccountControl(true);

            AdditionalInformationListEntry.InputTextField.Enable = true;
            ListEntryEmailNotification.InputTextField.Enable = true;
            ListEntryEmailNotificationSwitch.OnOffSwitch.IsDisable = false;
            UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
        }

        /// <summary>
        /// Marks the form pre-authenticated, disables account, destination, information and e-mail
        /// controls, and sets the switch to hasEmail. AddEmail then re-inserts the field if needed,
        /// and UpdateRelatedFieldVisibility removes it when hasEmail is false.
        /// </summary>
        private void BlockInput(bool hasEmail = false)
        {
            IsPreAuthenticated = true;

            ListEntryAccountSelector.ActionEnabled = false;

            EnableDestinationAccountControl(false);

            AdditionalInformationListEntry.InputTextField.Enable = false;
            ListEntryEmailNotification.InputTextField.Enable = false;
            ListEntryEmailNotificationSwitch.OnOffSwitch.IsDisable = true;
            ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = hasEmail;

            AddEmail();

            UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
        }

        /// <summary>
        /// A beneficiary replaces a locked pre-authenticated operation, so the form is unlocked and
        /// the limits are reset before the base fill and the destination copy. The beneficiary's
        /// name and e-mail then overwrite the form fields.
        /// </summary>
        public override void FillWithBeneficiary(BeneficiaryData beneficiary)
        {
            if (IsPreAuthenticated)
            {
                UnBlockInput();
                SetDefaultMinMaxAmountValues();
                UpdateMinMaxAmountDetailLabel();
            }

            base.FillWithBeneficiary(beneficiary);

            SetDestinationAccount(beneficiary.Data);

            // Only the subclasses that own an editable beneficiary input take the name; a blank
            // name leaves the typed one in place.
            if (this is InterbankTransferViewModel && !string.IsNullOrWhiteSpace(beneficiary.BeneficiaryName))
            {
                BeneficiaryListEntryInput.InputTextField.InputValue = beneficiary.BeneficiaryName;
            }

            if (this is ImmediateTransferViewModel && !string.IsNullOrWhiteSpace(beneficiary.BeneficiaryName))
            {
                BeneficiaryListEntryInput.InputTextField.InputValue = beneficiary.BeneficiaryName;
            }

            if (!string.IsNullOrWhiteSpace(beneficiary.Email))
            {
                string email = beneficiary.Email;

                // The switch is turned on before AddEmail so the address field is inserted, and
                // the address is written afterwards.
                ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = true;
                if (!IsPreAuthenticated)
                {
                    AddEmail();
                    UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
                }
                ListEntryEmailNotification.InputTextField.InputValue = email;
            }
            else
            {
                // With no beneficiary e-mail, the switch is turned off and the address field is
                // removed, but any old address text stays in the field.
                ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = false;
                if (!IsPreAuthenticated)
                {
                    UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
                }
            }
            UpdateView();
        }

        /// <summary>
        /// Copies account, amount, destination, information, beneficiary name and e-mail from a
        /// national or interbank item into the form. Any other item type returns before anything
        /// changes.
        /// </summary>
        private void FillFromFrequent(PreProcessedOperationsDataItem data)
        {
            string account;
            string info;
            string destino;
            decimal montante;
            string email;
            string immediateSwitch = string.Empty;
            switch (data.Data)
            {
                case TransferenciaNacionalInput transferenciaNacional:
                    account = transferenciaNacional.dadosOrdenante.ContaOrdenante;
                    info = transferenciaNacional.dadosOperacao.InformacaoComplementar;
                    destino = transferenciaNacional.dadosBeneficiario.IBANContaBeneficiario;
                    immediateSwitch = transferenciaNacional.dadosOperacao.Urgente;
                    // When UseDefaultAmount is set, the item's DefaultAmount replaces the stored
                    // amount.
                    montante = !data.UseDefaultAmount ? transferenciaNacional.dadosOperacao.Montante : data.DefaultAmount;
                    email = !string.IsNullOrEmpty(transferenciaNacional.dadosOrdenante.ContactoNotificacao) ? transferenciaNacional.dadosOrdenante.ContactoNotificacao : string.Empty;
                    break;
                case TransferenciaInterbancariaInput transferenciaInterbancaria:
                    account = transferenciaInterbancaria.accountNumber;
                    info = transferenciaInterbancaria.description;
                    destino = transferenciaInterbancaria.nib;
                    if (!data.UseDefaultAmount)
                    {
                        // The interbank amount is text; if it does not parse, TryParse leaves 0,
                        // so "abc" fills the field with 0.
                        decimal.TryParse(transferenciaInterbancaria.amount, out montante);
                    }
                    else
                    {
                        montante = data.DefaultAmount;
                    }
                    email = transferenciaInterbancaria.Notificacao != null && !string.IsNullOrEmpty(transferenciaInterbancaria.Notificacao.Contacto) ? transferenciaInterbancaria.Notificacao.Contacto : string.Empty;
                    break;
                default:
                    return;
            }

            // Selects the origin account by its number through the accounts manager.
            AccountsManager.SetSelectedAcount(account);

            // Passed as a decimal, unlike the digit-only text that GetInputData later reads back
            // from the field.
            AmountListEntry.InputTextField.SetInputValueAmount(montante);
            SetDestinationAccount(destino);

            // A locked operation also locks both switches; each is set on only when the item's
            // Urgente value equals "3", and interbank items leave that value empty.
            if (IsPreAuthenticated)
            {
                if (ListEntryImmediateTransferSwitch != null)
                {
                    ListEntryImmediateTransferSwitch.OnOffSwitch.IsOn = (immediateSwitch == "3");
                    ListEntryImmediateTransferSwitch.OnOffSwitch.IsDisable = true;
                }

                if (ListEntryEmailNotificationSwitch != null)
                {
                    ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = (immediateSwitch == "3");
                    ListEntryEmailNotificationSwitch.OnOffSwitch.IsDisable = true;
                }
            }



            switch (this)
            {
                case InterbankTransferViewModel _:
                case ImmediateTransferViewModel _:
                    // A national item carries the beneficiary's name in dadosBeneficiario, an
                    // interbank one (the national screen's frequents) in nomeBeneficiario.
                    TransferenciaNacionalInput transfer = data.Data as TransferenciaNacionalInput;
                    // National items carry the name in dadosBeneficiario and interbank items in
                    // nomeBeneficiario; a blank result keeps whatever name is already typed.
                    var name = transfer?.dadosBeneficiario.NomeBenificiario ?? (data.Data as TransferenciaInterbancariaInput)?.nomeBeneficiario;
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        BeneficiaryListEntryInput.InputTextField.InputValue = name;
                    }

                    break;
            }

            if (ShowInformation)
            {
                AdditionalInformationListEntry.InputTextField.InputValue = info;
            }

            // The switch follows whether the item had a contact. In locked mode, BlockInput has
            // already placed the field, so only unlocked mode re-inserts it or removes it here.
            bool hasEmail = !string.IsNullOrEmpty(email);

            ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn = hasEmail;
            if (hasEmail && !IsPreAuthenticated)
            {
                AddEmail();
            }

            if (!IsPreAuthenticated)
            {
                UpdateRelatedFieldVisibility(ListEntryEmailNotificationSwitch, ListEntryEmailNotification, ListEntryEmailNotificationSwitch.OnOffSwitch.IsOn);
            }

            if (IsPreAuthenticated)
            {
                // A locked operation brings its own limits, which replace the subclass defaults
                // until UnBlockInput restores them.
                MinAmountValue = Convert.ToDouble(data.MinAmount);
                MaxAmountValue = Convert.ToDouble(data.MaxAmount);
                UpdateMinMaxAmountDetailLabel();
            }
            // The address is written even when the field is hidden, so it is ready if the switch
            // is turned on later.
            ListEntryEmailNotification.InputTextField.InputValue = email;

            UpdateConfirmButtonStyle();
        }

        /// <summary>
        /// Picks the disclaimer key by subclass (PelneRex, or interbank and immediate) and fills
        /// its two placeholders with the current minimum and maximum amounts, formatted by
        /// AmountOtherCurrency.
        /// </summary>
        private void UpdateMinMaxAmountDetailLabel()
        {
            var label = string.Empty;
            switch (this)
            {
                case PelneRexTransferViewModel _:
                    label = "Controls_Label_lblDisclaimerAmountRangeTransferenciaEntreContasCA";
                    break;
                case InterbankTransferViewModel _:
                case ImmediateTransferViewModel _:
                    label = "Controls_Label_lblDisclaimerAmountRangeTransferenciaInterbancaria";
                    break;
                default:
                    break;
            }

            // The text is set on one call's result and refreshed on another's, which relies on
            // MinMaxAmountDetailListEntry returning the same entry.
            MinMaxAmountDetailListEntry().DetailLabel.Text
                = string.Format(LanguageService[label, string.Empty, TextResource.CONTROLS], VMFormatter.AmountOtherCurrency(MinAmountValue), VMFormatter.AmountOtherCurrency(MaxAmountValue));
            MinMaxAmountDetailListEntry().DetailLabel.UpdateComponent();
        }
        #endregion
    }
}
