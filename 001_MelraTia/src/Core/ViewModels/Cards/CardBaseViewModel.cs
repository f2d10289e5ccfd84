/*
 * Builds the list-based card detail screens. CardBaseViewModel assembles list entries for the card
 * held in CardManager.Instance. It calls the balance and credit-card detail services and turns
 * their replies into chart, flip-view and balance entries. CardBefreeChargeViewModel adds a charge
 * form on top of it. Service replies reach CallWebServiceSucceed, which stores entries in
 * properties; helpers such as AddInformationListEntries then copy those properties into
 * DataList.List, so a reply must be handled before they run. The amount input and confirm button
 * are linked: each text change re-runs HasValidTextInput, which recolours CallServiceButton.
 */
using System;
using System.Collections.Generic;
using meltania.Proxies;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest.Base;
using MelraTia.ViewModels;
using System.Threading.Tasks;
using MelraTia.Core.Services;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.Utils;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{

    
    /// <summary>
    /// Holds the entries a card screen may show. Subclasses supply amount validation by overriding
    /// HasValidTextInput, rows from the detail reply through DefineEntriesForRequestData, and the
    /// challenge call through CallService.
    /// </summary>
    public class CardBaseViewModel : BrilaTia
    {
        public VMListEntrySubtitleInline AvailableBalanceListEntry { get; set; }
        public VMListEntrySubtitleInline AuthorizedBalanceListEntry { get; set; }
        public VMListEntryFlipView FlipViewListEntry { get; set; }
        public VMListEntryCardChart ChartListEntry { get; set; }
        public VMListEntryCardDisplay CardDisplayListEntry { get; set; }
        /// <summary>
        /// Created by DefineAndAddAmountEntry; validators and request builders read its
        /// InputTextField.InputValue.
        /// </summary>
        public CAListEntryAmountTextInput AmountListEntry { get; set; }
        /// <summary>
        /// Optional blocks appended by AddInformationListEntries; the second block is preceded by a
        /// spacer entry.
        /// </summary>
        public List<VMListEntry> ListFirstInformationBlock { get; set; }
        public List<VMListEntry> ListSecondInformationBlock { get; set; }
        /// <summary>
        /// Must be assigned before the amount input can raise its events, because
        /// MakeConfirmButtonGreen and MakeConfirmButtonDisabled dereference it.
        /// </summary>
        public VMUIComponentButton CallServiceButton { get; set; }

        public CardBaseViewModel()
        {
            BackNavigationEnable = true;
            // Clears shared transaction state whenever a card screen is constructed, so data
            // stored by an earlier flow, such as the PagamentoServicosData set by the charge
            // screen, does not carry into this one.
            TransactionManager.Current.Reset();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // The list is built only after the base load step has run.
            CreateDataList();
        }

        /// <summary>
        /// Adds available and authorized balance rows for cards without credit properties; credit
        /// cards return at once and get their figures from the credit-card detail call instead.
        /// </summary>
        protected async Task AddBalanceListEntries()
        {
            if (CardHelper.HasCreditCardProperties(CardManager.Instance.CardData.NrCartao))
            {
                return;
            }

            SaldoData saldoData = new SaldoData();

            // A failed balance call is reported and the progress indicator hidden, but nothing is
            // rethrown; saldoData then keeps the empty instance created above.
            try
            {
                saldoData = await BalanceManager.GetBalanceForAccount(CardManager.Instance.CardData.NrConta);

            }
            catch (Exception ex)
            {
                CallWebServiceFailed(ex);

                HideProgress();
            }

            if (saldoData != null && saldoData != new SaldoData())
            {
                DefineAvailableBalanceListEntry(saldoData.availableBalance);

                string authorizedBalanceText = LanguageService["Controls_Label_lblSaldoAutorizado", "", TextResource.CONTROLS];
                AuthorizedBalanceListEntry = new VMListEntrySubtitleInline(authorizedBalanceText, VMFormatter.ToAmountFormat(saldoData.authorizedBalance), SubtitleInlineType.AMOUNT)
                {
                    BackgroundColor = VMColor.White
                };

                // Rows go to the end of the list in the order available balance, then authorized
                // balance.
                if (AvailableBalanceListEntry != null)
                {
                    DataList.List.Add(AvailableBalanceListEntry);
                }

                if (AuthorizedBalanceListEntry != null)
                {
                    DataList.List.Add(AuthorizedBalanceListEntry);
                }
            }
        }

        /// <summary>
        /// Awaits the credit-card detail call before building the card display and information
        /// rows. Those rows depend on fields that CallWebServiceSucceed sets from a
        /// CartaoCreditoRequestData reply. Cards without credit properties add nothing here.
        /// </summary>
        protected async Task GetCreditCardDetailsAndAvailableBalance()
        {
            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;
            if (CardHelper.HasCreditCardProperties(card.NrCartao))
            {
                await CreateGetCreditCardDetailTask(card);

                DefineAndAddCardDisplayListEntry(card);

                AddInformationListEntries();
            }

        }

        /// <summary>
        /// Appends, in order, the usage chart, the flip view (only with at least one item), the
        /// first information block, then a spacer followed by the second block. Null or empty parts
        /// are skipped, so calling this before the detail reply is handled adds nothing for those
        /// parts.
        /// </summary>
        protected void AddInformationListEntries()
        {
            if (ChartListEntry != null)
            {
                DataList.List.Add(ChartListEntry);
            }

            if (FlipViewListEntry != null && FlipViewListEntry.Items.Count > 0)
            {
                DataList.List.Add(FlipViewListEntry);
            }

            if (ListFirstInformationBlock != null && ListFirstInformationBlock.Count > 0)
            {
                foreach (VMListEntry entry in ListFirstInformationBlock)
                {
                    DataList.List.Add(entry);
                }
            }

            if (ListSecondInformationBlock != null && ListSecondInformationBlock.Count > 0)
            {
                DataList.List.Add(new VMListEntryEmpty(2));

                foreach (VMListEntry entry in ListSecondInformationBlock)
                {
                    DataList.List.Add(entry);
                }
            }
        }

        /// <summary>
        /// Builds the card face entry and inserts it at index 0, so it sits above every entry
        /// already in the list, whenever it is called.
        /// </summary>
        protected void DefineAndAddCardDisplayListEntry(ConsultaCartoesOutputCartao card)
        {
            string cardNameTitle = LanguageService["Controls_Label_lblNomeCartao", "!NOME NO CARTÃO!", TextResource.CONTROLS];
            string holderTitle = LanguageService["Controls_Label_lblNCartao_Colon", "!Nº CARTÃO!", TextResource.CONTROLS];
            // Spaces are stripped from the card designation to form the key into CardResources;
            // for example "Card Gold" becomes "CardGold".
            string cardNameToTest = card.DesignacaoCartao.Replace(" ", string.Empty);
            Dictionary<string, List<Card>> cardResources = CardManager.Instance.CardResources;

            ConsultaCartoesOutputCartao cardData = CardManager.Instance.CardData;

            // The image file name is taken from the matching resource's image URL only when the
            // dictionary exists, contains the key and CardHelper.GetCard returns a card; any miss
            // falls back to "ca_default".
            string imageName = ((cardResources != null && cardResources.ContainsKey(cardNameToTest) && CardHelper.GetCard(cardNameToTest, card) != null)) ? ContentAccess.GetFileNameFromUrl(CardHelper.GetCard(cardNameToTest, card).ImageURL) : "ca_default";

            // Virtual cards replace the resource image: a card with empty NrContaCartao gets the
            // debit image text, any other gets the credit image text. The virtual flag is read
            // from CardManager's card, the account number from the card argument.
            if (cardData.IsVirtualCard)
            {
                imageName = string.IsNullOrEmpty(card.NrContaCartao) ? LanguageService["cmd_debit_card_image", "https://cdn.bank.example/images/wallet-debit-card.png", TextResource.CUSTOM_CONTENTS] : LanguageService["cmd_credit_card_image", "https://cdn.bank.example/images/wallet-credit-card.png", TextResource.CUSTOM_CONTENTS];
            }

            CardDisplayListEntry = new VMListEntryCardDisplay()
            {
                CardHolderName = new VMUIComponentLabel() { Text = card.NomeCliente },
                CardHolderNameTitle = new VMUIComponentLabel() { Text = cardNameTitle },
                CardNumber = new VMUIComponentLabel() { Text = CardHelper.ProtectCard(card.NrCartao) },
                CardNumberTitle = new VMUIComponentLabel() { Text = holderTitle },
                CardImage = new VMUIComponentImage() { ImageName = imageName }
            };

            DataList.List.Insert(0, CardDisplayListEntry);

        }
        
        /// <summary>
        /// Starts the credit-card detail request for a card that has credit properties or a card
        /// account number and returns the task from CallWebService; for any other card it returns
        /// null. changeShowHideProgress is passed through so callers that run several calls
        /// together can manage the progress indicator themselves.
        /// </summary>
        protected Task CreateGetCreditCardDetailTask(ConsultaCartoesOutputCartao card, bool changeShowHideProgress = true)
        {
            bool isSubActionAccount = !string.IsNullOrEmpty(card.NrContaCartao);
            if (!CardHelper.HasCreditCardProperties(card.NrCartao) && !isSubActionAccount)
            {
                return null;
            }

            CartaoCreditoData creditCardData = new CartaoCreditoData()
            {
                NrContaCartao = card.NrContaCartao
            };

            // The invoke is handed to CallWebService as a delegate rather than called here.
            async Task<OutputData> getCreditCard() => await ServiceManager.Current.Invoke<Core.Services.DetalheCartaoCredito>(creditCardData);

            return CallWebService(getCreditCard, changeShowHideProgress);
        }

        /// <summary>
        /// Appends a section title and the amount input; the title switches to the payment wording
        /// when the instance is a CreditCardPaymentViewModel.
        /// </summary>
        protected void DefineAndAddAmountEntry()
        {
            string title = LanguageService["Controls_Label_lblDadosTransferencia", "!Dados da transferência!", TextResource.CONTROLS];

            if (this is CreditCardPaymentViewModel)
            {
                title = LanguageService["Controls_Label_lblDadosDePagamento", "!Dados de Pagamento!", TextResource.CONTROLS];
            }

            VMListEntryDetail detailEntry = new VMListEntryDetail(title, 1, EntryDetailType.DEFAULT_FEEDBACK);
            DataList.List.Add(detailEntry);

            AmountListEntry = new CAListEntryAmountTextInput(LanguageService["Controls_Label_lblMontante", "", TextResource.CONTROLS], LanguageService["Controls_Label_lblMontantePlaceholder", "0,00 €", TextResource.CONTROLS]);
            AmountListEntry.InputTextField.KeyboardType = KeyboardInputType.Amount;
            // Entry is capped at seven characters on the amount keyboard.
            AmountListEntry.InputTextField.MaxCharacters = 7;
            // Both typing and clearing re-run HasValidTextInput, so the confirm button colour
            // follows the current text.
            AmountListEntry.InputTextField.TextChangedEvent += () => HasValidTextInput();
            AmountListEntry.InputTextField.UpdateTextOnClear = () => HasValidTextInput();
            DataList.List.Add(AmountListEntry);
        }

        /// <summary>
        /// Returns true so a validator can return this call directly as its result, as
        /// CardBefreeChargeViewModel.HasValidTextInput does.
        /// </summary>
        protected bool MakeConfirmButtonGreen()
        {
            CallServiceButton.BackgroundColor = VMColor.CAMainDarkGreen;
            CallServiceButton.TextColor = VMColor.White;
            CallServiceButton.IsDisabled = false;
            CallServiceButton.UpdateComponent();

            return true;
        }

        /// <summary>
        /// Screens without an amount rule report the input as invalid; screens with an amount field
        /// override this.
        /// </summary>
        public virtual bool HasValidTextInput()
        {
            return false;
        }

        /// <summary>
        /// Greys the button and returns false, the counterpart of MakeConfirmButtonGreen when used
        /// as a validation result.
        /// </summary>
        protected bool MakeConfirmButtonDisabled()
        {
            CallServiceButton.BackgroundColor = VMColor.Grey;
            CallServiceButton.TextColor = VMColor.CADarkGray;
            CallServiceButton.UpdateComponent();

            return false;
        }

        /// <summary>
        /// Routes each reply by its runtime type after the base handling: a challenge opens the
        /// challenge screen, a credit-card detail reply builds the usage chart and lets subclasses
        /// add rows, and a success reply navigates back and rebuilds the list. Other types are
        /// ignored.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case ChallengePositionsData challengeData:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case CartaoCreditoRequestData cartaoCreditoData:

                    ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;

                    // Credit-type cards measure usage against their own card account; other types
                    // use the global limit and add card and instalment debt. For example, a global
                    // limit of 2000 with card debt 300 and instalment debt 200 gives 500 of 2000.
                    decimal limiteCreditoThatMatters = CardHelper.GetCardType(card.NrCartao) == CardHelper.CardType.Credito ? cartaoCreditoData.LimiteCreditoContaCartao : cartaoCreditoData.LimiteCreditoContaGlobal;
                    decimal saldoDividaThatMatters = CardHelper.GetCardType(card.NrCartao) == CardHelper.CardType.Credito ? cartaoCreditoData.SaldoDividaContaCartao : (cartaoCreditoData.SaldoDividaContaCartao + cartaoCreditoData.SaldoDividaContaPrestacaoes);

                    // Used debt over limit, times 100, rounded to a whole number with decimal's
                    // default round-half-to-even. So 500 of 2000 gives 25 and 12.5 would give 12;
                    // a zero limit gives 0 rather than dividing by zero.
                    decimal percentage = (limiteCreditoThatMatters != 0) ? Math.Round((saldoDividaThatMatters / limiteCreditoThatMatters) * 100) : 0;

                    string usedValueTitle = LanguageService["Controls_Label_lblDetalheCartaoTitulo", "!Valor utilizado!", TextResource.CONTROLS];

                    ChartListEntry = new VMListEntryCardChart()
                    {
                        ChartTitle = new VMUIComponentLabel() { Text = usedValueTitle },
                        ChartTotalValue = limiteCreditoThatMatters,
                        ChartParcialValue = saldoDividaThatMatters,
                        ParcialPercentageLabel = new VMUIComponentLabel()
                        {
                            Text = VMFormatter.Percentage(percentage)
                        },
                        ParcialValueLabel = new VMUIComponentLabel()
                        {
                            Text = VMFormatter.ToAmountFormat(saldoDividaThatMatters)
                        },
                        PercentageValue = percentage,
                        TotalValueLabel = new VMUIComponentLabel()
                        {
                            Text = VMFormatter.ToAmountFormat(limiteCreditoThatMatters)
                        },
                        ChartColor = VMColor.CALineChartBar,
                        ChartPlaceholderColor = VMColor.CALineChartPlaceholder,
                        BackgroundColor = VMColor.White
                    };

                    // Runs after ChartListEntry is set, so subclasses add their rows from the same
                    // reply; the base version does nothing.
                    DefineEntriesForRequestData(cartaoCreditoData);

                    break;
                case SucessData successData:
                    
                    NavigateBack();

                    CreateDataList();

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Dispatches failures by type. Service exceptions go by Code, and the
        /// invalidate-application code falls back to ordinary handling when invalidateApplication
        /// is false. An AggregateException is handled again through its InnerException with the
        /// same flag, and nothing happens if it has none. Timeouts and other exceptions go to
        /// HandleServiceException, and only the final catch-all hides the progress indicator.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            switch (ex)
            {
                case ServiceException servException:
                    switch ((ex as ServiceException).Code)
                    {
                        case "SESSION_EXPIRED":
                            HandleSessionExpiredException(ex as ServiceException);
                            break;
                        case "INVALIDATE_APPLICATON":
                            if (invalidateApplication)
                                HandleInvalidateApplication(ex as ServiceException);
                            else
                                HandleServiceException(ex as ServiceException);
                            break;
                        default:
                            HandleServiceException(ex as ServiceException);
                            break;
                    }

                    break;
                case AggregateException aggEx:
                    // AggregateException.InnerException is the first of its inner exceptions, so
                    // any others are not examined.
                    Exception innerException = ex.InnerException;
                    if (innerException != null)
                    {
                        CallWebServiceFailed(innerException, invalidateApplication);
                    }
                    break;
                case meltania.Exceptions.AlriToTimeOutException timeOutEx:
                    HandleServiceException(ex);
                    break;
                default:
                    HideProgress();
                    HandleServiceException(ex);
                    break;
            }
        }

        protected void DefineAvailableBalanceListEntry(decimal availableBalance)
        {
            string availableBalanceTitle = LanguageService["Controls_Label_lblCartaoSaldoDisponivel_Colon", "!Saldo Disponível!", TextResource.CONTROLS];

            AvailableBalanceListEntry = new VMListEntrySubtitleInline(availableBalanceTitle, VMFormatter.ToAmountFormat(availableBalance), SubtitleInlineType.AMOUNT)
            {
                BackgroundColor = VMColor.White
            };
        }

        /// <summary>
        /// Replaces FlipViewListEntry on each call. When global is true it adds one page with the
        /// global credit limit, the debt on the card account, the debt on the instalment account
        /// and the card account's available balance.
        /// </summary>
        protected void DefineFlipViewListEntry(CartaoCreditoRequestData cartaoCreditoRequestData, bool global = true, bool contaCartao = true, bool prestacoes = true)
        {
            FlipViewListEntry = new VMListEntryFlipView();

            if (global)
            {
                FlipViewItem globalItem = new FlipViewItem()
                {
                    Title = LanguageService["Controls_Label_lblGlobal", "!Global!", TextResource.CONTROLS],
                    SubItem1Description = LanguageService["Controls_Label_lblLimiteCredito", "!Limite de Crédito!", TextResource.CONTROLS],
                    SubItem1Value = VMFormatter.ToAmountFormat(cartaoCreditoRequestData.LimiteCreditoContaGlobal),
                    SubItem2Description = LanguageService["Controls_Label_lblLimiteCreditoUtilizadoContaCartao", "!Limite de Crédito Utilizado Conta Cartão!", TextResource.CONTROLS],
                    SubItem2Value = VMFormatter.ToAmountFormat(cartaoCreditoRequestData.SaldoDividaContaCartao),
                    SubItem3Description = LanguageService["Controls_Label_lblLimiteCreditoUtilizadoContaPrestacao", "!Limite de Crédito Utilizado Conta Prestações!", TextResource.CONTROLS],
                    SubItem3Value = VMFormatter.ToAmountFormat(cartaoCreditoRequestData.SaldoDividaContaPrestacaoes),
                    SubItem4Description = LanguageService["Controls_Label_lblLimiteCreditoDisponivel", "!Limite de Crédito Disponível!", TextResource.CONTROLS],
                    SubItem4Value = VMFormatter.ToAmountFormat(cartaoCreditoRequestData.SaldoDisponivelContaCartao)
                };

                FlipViewListEntry.Items.Add(globalItem);
            }
        }

        /// <summary>
        /// Opens the challenge screen. The finish callback passes the entered challenge data to
        /// CallService, cancelling goes back, and CallWebServiceSucceed is passed as the reply
        /// handler, so a completed challenge comes back through the same switch.
        /// </summary>
        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            ChallengePositionsData challengePositionsData = output as ChallengePositionsData;

            ChallengeFinish challengeFinish = new ChallengeFinish(async (challengeData) =>
            {
                return await CallService(challengeData);
            });

            NavigationService.GoToChallenge(challengePositionsData, challengeFinish, () => { NavigationService.GoBack(); }, CallWebServiceSucceed);
        }

        /// <summary>
        /// Called with each credit-card detail reply; the base does nothing.
        /// </summary>
        protected virtual void DefineEntriesForRequestData(CartaoCreditoRequestData cartaoCreditoRequestData)
        {
        }

        /// <summary>
        /// Base returns null; screens that raise a challenge override this to make the call that
        /// completes it.
        /// </summary>
        protected virtual Task<OutputData> CallService(ChallengeData challengeData)
        {
            return null;
        }
    }

	/// <summary>
	/// Charge screen for a card paid by MB entity and reference. It shows the card, its entity and
	/// reference, and an amount field with a minimum of 10. On a valid confirm it stores a payment
	/// request and opens the resume screen.
	/// </summary>
	public class CardBefreeChargeViewModel : CardBaseViewModel
	{
        public override string AnalyticsScreenName => AnalyticsEvents.CardBeFreeChargeNav;
        public CAListEntryAccountSelector ListEntryAccountSelector { get; set; }
        public PagamentoServicosData Data { get; set; }
        public CAListEntryGenericSelector MethodSelector { get; set; } 
        public VMListEntryCardDisplay CardDisplay { get; set; }
        public VMListEntryCardChart ChartEntry { get; set; }

        public VMListEntryDetail MinAmountListEntry { get; set; } 

        public CardBefreeChargeViewModel()
		{
			BackNavigationEnable = true;
            Title = LanguageService["Ecra_Title_CarregamentoCartao", "!Carregamento Cart?o!", TextResource.ECRAS];
        }

		public override void ViewWillAppear()
		{
			EvreTor.Instance.LocationID = GetLocationIDString("cardbefreecharge");
			base.ViewWillAppear();

            // The selector exists only once CreateDataList has run; it is refreshed on each later
            // appearance.
            if (ListEntryAccountSelector != null)
            {
                ListEntryAccountSelector.UpdateComponent();
            }
        }

		/// <summary>
		/// Builds the form in this order: account selector, button, card display at the top,
		/// information rows, entity and reference, amount title and input, minimum-amount note and
		/// spacer.
		/// </summary>
		public override void CreateDataList()
		{
			base.CreateDataList();

            ListEntryAccountSelector = new CAListEntryAccountSelector();
            DataList.List.Add(ListEntryAccountSelector);

            // The button is created before the amount input because the input's change handlers go
            // through MakeConfirmButtonGreen and MakeConfirmButtonDisabled, which use
            // CallServiceButton.
            CreateCallServiceButton();

            ConsultaCartoesOutputCartao card = CardManager.Instance.CardData;
            // Inserted at index 0, so the card display ends up above the account selector that was
            // added first.
            DefineAndAddCardDisplayListEntry(card);

			// Adds only the chart, flip view and information blocks already set; this screen does
			// not request the credit-card detail itself.
			AddInformationListEntries();

            string entityLabel = LanguageService["Controls_Label_lblEntidade", "", TextResource.CONTROLS];
            VMListEntrySubtitle entityEntry = new VMListEntrySubtitle(entityLabel, card.EntidadeMB, PresentationType.AMOUNT);
            DataList.List.Add(entityEntry);

            string referenceLabel = LanguageService["Controls_Label_lblReferencia", "", TextResource.CONTROLS];
            VMListEntrySubtitle referenceEntry = new VMListEntrySubtitle(referenceLabel, card.ReferenciaMB, PresentationType.AMOUNT);
            DataList.List.Add(referenceEntry);

            DefineAndAddAmountEntry();

            MinAmountListEntry = new VMListEntryDetail(LanguageService["Ecra_Message_CarregamentoBefreeMinAmount", "!Montante m¨ªnimo de carregamento de 10?!", TextResource.MESSAGE], 1, EntryDetailType.MESSAGE);
            DataList.List.Add(MinAmountListEntry);
            DataList.List.Add(new VMListEntryEmpty(2));
            UpdateView();
        }

        /// <summary>
        /// Invalid when the text is empty, whitespace or parses below 10. For example, an entry
        /// parsed as 9.5 greys the button and returns false, while 10 turns it green and returns
        /// true.
        /// </summary>
        public override bool HasValidTextInput()
        {
            string amountString = AmountListEntry.InputTextField.InputValue;

            return ((string.IsNullOrWhiteSpace(AmountListEntry.InputTextField.InputValue)) || VMFormatter.DecimalAmountFromString(amountString) < 10)? MakeConfirmButtonDisabled() : MakeConfirmButtonGreen();
        }

        private void CreateCallServiceButton()
        {
            CallServiceButton = new VMUIComponentButton()
            {
                Text = LanguageService["Controls_Label_btnConfirmar", "", TextResource.CONTROLS],
                OnClick = () =>
                {
                    // The handler runs through Task.Run and validates again, so a press with a
                    // too-small amount shows the minimum-amount alert instead of continuing.
                    return Task.Run(() =>
                    {
                        if (!HasValidTextInput())
                        {
                            string okButtonText = LanguageService["Controls_Label_btnNeutral", "", TextResource.CONTROLS];

                            string backText = LanguageService["Ecra_Message_CarregamentoBefreeMinAmount", "!Montante m¨ªnimo de carregamento de 10?!", TextResource.MESSAGE];

                            // The alert's close callback does nothing, so the user stays on the
                            // form.
                            AlertsService.ShowSuccess(string.Empty, backText, okButtonText, () =>
                            {
                            });


                        }
                        else
                        {

                            // Takes the paying account from AccountsManager.SelectedAccount and
                            // the entity and reference from the current card, and parses the
                            // amount again from the input.
                            Data = new PagamentoServicosData()
                            {
                                CID = AccountsManager.SelectedAccount.AccountNumber,
                                ENTIDAD = CardManager.Instance.CardData.EntidadeMB,
                                REFPAG = CardManager.Instance.CardData.ReferenciaMB,
                                TipoNotificacao = "1",
                                ContactoNotificacao = string.Empty,
                                TAMT = VMFormatter.DecimalAmountFromString(AmountListEntry.InputTextField.InputValue),
                            };

                            // Stored on the shared transaction manager, which the constructor
                            // reset, before moving to the resume screen.
                            TransactionManager.Current.TransactionData = Data;

                            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardBeFreeChargeNav, AnalyticsEvents.CardBeFreeResumeNav);
                            NavigationService.GoToChargeBeFreeResume();
                        }

                    });
                }
            };
        }

    }
}
