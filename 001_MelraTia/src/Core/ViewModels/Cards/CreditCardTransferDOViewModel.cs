/*
 * Two screens move an amount off the current credit card, each through the same steps.
 * CreateDataList builds the amount form, and HasValidTextInput accepts only multiples of 50 and
 * sets the confirm button's state. The confirm button fills the screen's Data from the card
 * account number and the typed amount, stores it in TransactionManager.Current.TransactionData and
 * opens a resume screen. CallService later sends that same Data, with challenge data, to the
 * transfer service, so it works only after a successful confirm. The second screen also looks up
 * the card account first, and its CallWebServiceSucceed copies ContaPermanente from the result
 * into Data.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cards;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cards
{
    /// <summary>
    /// Holds the transfer request in Data from the confirm click until CallService sends it.
    /// </summary>
    public class CreditCardTransferDOViewModel : CardBaseViewModel
    {
        #region ANALYTICS

        public override string AnalyticsScreenName => AnalyticsEvents.CreditCardTransferDONav;

        #endregion

        public TransferenciaDoData Data { get; set; }
        public VMListEntryDetail AmountInformationListEntry { get; set; }


        public CreditCardTransferDOViewModel()
        {
            Title = LanguageService["Menu_Title_TransferenciaDO", "!Transferência D.O.!", Language.TextResource.MENUS];
        }
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardtransferdo");
            base.ViewWillAppear();
        }
        /// <summary>
        /// The steps run in order. The balance lookup is awaited before the amount entry is added,
        /// and the alert line and spacer are appended after it, so they appear below the amount.
        /// UpdateView runs once, after every entry is in DataList.
        /// </summary>
        public override async void CreateDataList()
        {
            base.CreateDataList();
            CreateCallServiceButton();
            await GetCreditCardDetailsAndAvailableBalance();
            DefineAndAddAmountEntry();
            // Kept in a property, unlike the same alert line on the permanent-transfer screen.
            AmountInformationListEntry =
                new VMListEntryDetail(LanguageService["Controls_Label_lblMultiplos50", string.Empty, Language.TextResource.CONTROLS],
                    1, EntryDetailType.Alert);

            DataList.List.Add(AmountInformationListEntry);

            DataList.List.Add(new VMListEntryEmpty(2));
            UpdateView();
        }

        /// <summary>
        /// InputValue is divided by 100 before the check. For example, "5000" becomes 50, and 50 %
        /// 50 == 0, so it is valid. "2500" becomes 25 and is rejected, as are blank text and
        /// unparsable input. The method returns whatever MakeConfirmButtonDisabled or
        /// MakeConfirmButtonGreen returns, so each check also recolours the button.
        /// </summary>
        public override bool HasValidTextInput()
        {
            var isParsebleToDoubleResult = double.TryParse(AmountListEntry.InputTextField.InputValue, out var inputDouble);
            inputDouble /= 100;
            return string.IsNullOrWhiteSpace(AmountListEntry.InputTextField.Text) || isParsebleToDoubleResult == false || inputDouble % 50 != 0
                ? MakeConfirmButtonDisabled()
                : MakeConfirmButtonGreen();
        }

        void CreateCallServiceButton()
        {
            // The click handler runs on a thread-pool thread through Task.Run. It checks the
            // amount again, because the button may be pressed while the input is invalid.
            Func<Task> callToServiceAction = () =>
            {
                return Task.Run(() =>
                {
                    if (!HasValidTextInput())
                    {
                        string confirmText = LanguageService["Controls_Label_btnNeutral", string.Empty, Language.TextResource.CONTROLS];
                        string msg = LanguageService["Ecra_Message_MontanteDif50", string.Empty, Language.TextResource.MESSAGE];
                        // A rejected amount shows a neutral alert and changes neither Data nor the
                        // transaction data.
                        AlertsService.ShowAlert(string.Empty, msg, confirmText, null, true);
                    }
                    else
                    {
                        // Montante is parsed from the same InputValue that the check divided by
                        // 100. VMFormatter decides how that string becomes the decimal amount.
                        Data = new TransferenciaDoData
                        {
                            NrContaCartao = CardManager.Instance.CardData.NrContaCartao,
                            Montante = VMFormatter.DecimalAmountFromString(AmountListEntry.InputTextField.InputValue)
                        };
                        // Stored as the shared transaction so the resume screen and CallService
                        // work on the same object.
                        TransactionManager.Current.TransactionData = Data;

                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CreditCardTransferDONav, AnalyticsEvents.CreditCardTransferDOResumeNav);
                        NavigationService.GoToCreditCardTransferDOResume();
                    }
                });
            };

            CallServiceButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnConfirmar", string.Empty, Language.TextResource.CONTROLS],
                OnClick = callToServiceAction
            };
        }

        protected override void DefineEntriesForRequestData(CartaoCreditoRequestData cartaoCreditoRequestData)
        {
            DefineFlipViewListEntry(cartaoCreditoRequestData, true, true, true);
        }

        /// <summary>
        /// Sends Data as it stood when confirm was pressed. The challenge data comes from the
        /// caller.
        /// </summary>
        protected override Task<OutputData> CallService(ChallengeData challengeData)
        {
            return ServiceManager.Current.Invoke<TransferenciaCartaoCreditoDO>(Data, challengeData);
        }
    }

    public class CreditCardTransferPermanentViewModel : CardBaseViewModel
    {
        #region ANALYTICS

        public override string AnalyticsScreenName => AnalyticsEvents.CreditCardTransferPermanentNav;

        #endregion

        public TransferenciaContaPermanenteData Data { get; set; }


        public CreditCardTransferPermanentViewModel()
        {
            Title = LanguageService["Menu_Title_TransferenciaContaPrestacoes", "!Transferência Conta Prestações!", Language.TextResource.MENUS];
        }
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("creditcardtransferpermanent");
            base.ViewWillAppear();
        }
        public override async void CreateDataList()
        {
            // Call the base implementation
            base.CreateDataList();

            // Create a button which calls a service
            CreateCallServiceButton();
            // Same order as the D.O. screen: balance first, then the amount entry, alert, spacer
            // and a single UpdateView.
            await GetCreditCardDetailsAndAvailableBalance();
            DefineAndAddAmountEntry();
            DataList.List.Add(new VMListEntryDetail(LanguageService["Controls_Label_lblMultiplos50", string.Empty, Language.TextResource.CONTROLS], 1, EntryDetailType.Alert));
            DataList.List.Add(new VMListEntryEmpty(2));
            UpdateView();
        }

        /// <summary>
        /// Same rule as the D.O. screen: InputValue / 100 must be a whole multiple of 50. For
        /// example, "10000" gives 100 and passes, while "7500" gives 75 and fails.
        /// </summary>
        public override bool HasValidTextInput()
        {
            var isParsebleToDoubleResult = double.TryParse(AmountListEntry.InputTextField.InputValue, out var inputDouble);
            inputDouble /= 100;
            return string.IsNullOrWhiteSpace(AmountListEntry.InputTextField.Text) || isParsebleToDoubleResult == false || inputDouble % 50 != 0
                ? MakeConfirmButtonDisabled()
                : MakeConfirmButtonGreen();
        }

        void CreateCallServiceButton()
        {
            Func<Task> callToServiceAction = () =>
            {
                return Task.Run(async () =>
                {
                    if (!HasValidTextInput())
                    {
                        string confirmText = LanguageService["Controls_Label_btnNeutral", string.Empty, Language.TextResource.CONTROLS];
                        string msg = LanguageService["Ecra_Message_MontanteDif50", string.Empty, Language.TextResource.MESSAGE];
                        AlertsService.ShowAlert(string.Empty, msg, confirmText, null, true);
                        // Returns early, so neither the lookup nor navigation happens for an
                        // invalid amount.
                        return;
                    }

                    // Data must exist before the lookup, because CallWebServiceSucceed writes
                    // ContaPermanente into it when the card account result arrives.
                    Data = new TransferenciaContaPermanenteData
                    {
                        NrCtaCartao = CardManager.Instance.CardData.NrContaCartao,
                        Montante = VMFormatter.DecimalAmountFromString(AmountListEntry.InputTextField.InputValue)
                    };

                    // Call the service to retrieve the card account data
                    var inputData = new DadosContaCartaoData { NrContaCartao = Data.NrCtaCartao };
                    ServiceCalled = nameof(ConsultaDadosContaCartao);
                    // The card account lookup is awaited before the transaction is stored and the
                    // resume screen opens.
                    await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaDadosContaCartao>(inputData), true, "");
                    TransactionManager.Current.TransactionData = Data;

                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CreditCardTransferPermanentNav, AnalyticsEvents.CreditCardTransferPermanentResumeNav);
                    NavigationService.GoToCreditCardTransferPermanentResume();
                });
            };

            CallServiceButton = new VMUIComponentButton
            {
                Text = LanguageService["Controls_Label_btnConfirmar", string.Empty, Language.TextResource.CONTROLS],
                OnClick = callToServiceAction
            };
        }
        protected override void DefineEntriesForRequestData(CartaoCreditoRequestData cartaoCreditoRequestData)
        {
            // Differs from the D.O. screen only in the first flag, which is false here.
            DefineFlipViewListEntry(cartaoCreditoRequestData, false, true, true);
        }
        protected override Task<OutputData> CallService(ChallengeData challengeData)
        {
            return ServiceManager.Current.Invoke<TransferenciaCartaoCreditoPermanente>(Data, challengeData);
        }
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                // Only the card account lookup result is handled here. Every other output,
                // including the transfer result, goes to the base handler.
                case DadosContaCartaoRequestData contaCartaoRequestData:
                    {
                        Data.ContaPermanente = contaCartaoRequestData.Dados.ContaPermanente;
                        break;
                    }
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }
    }
}
