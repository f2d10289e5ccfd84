/*
 * Drives the summary screen of a transfer, payment or card operation. The constructor builds a
 * confirm button and two result buttons labelled by TransactionType; the confirm button runs the
 * derived class's CallTransactionWebService on TransactionManager.Current.TransactionData, and
 * CallWebServiceSucceed routes the reply by its runtime type. A challenge reply opens the
 * challenge screen, which is handed the same service call and success handler; a success or other
 * reply records the outcome on TransactionManager.Current and moves to the type's result screen;
 * commission and IBAN replies fill the list. IsResumeFinal switches which button shows and how
 * back navigation behaves.
 */
using MelraTia.Core.Services;
using MelraTia.Core.Language;
using MelraTia.App;
using AlriTo.Core.Data;
using DorroVan;
using System.Threading.Tasks;
using AlriTo.Core.Exceptions;
using System;
using System.Linq;
using System.Collections.Generic;
using MelraTia.Core.Utils;
using MelraTia.Core.Application;


namespace MelraTia.Core.ViewModels.Base
{
	/// <summary>
	/// Derived classes pass their TransactionType to the constructor and implement the service call
	/// for it.
	/// </summary>
	public abstract class TransactionResumeViewModel : BrilaTia
    {
        /// <summary>
        /// Backing field for IsResumeFinal, whose setter also updates button visibility.
        /// </summary>
        private bool _isResumeFinal;

        /// <summary>
        /// The confirm button calls this with TransactionManager.Current.TransactionData and no
        /// challenge data; the one-argument overload below forwards a challenge's data with that
        /// same input.
        /// </summary>
        public abstract Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null);

		public VMUIComponentButton CallServiceButton { get; set; }

        public VMUIComponentButton GoToDashboardTransactionSuccessButton { get; set; }

        public VMUIComponentButton GoToDashboardTransferFailedButton { get; set; }

        public InputData TransactionData { get; set; }

        /// <summary>
        /// Read by the IsResumeFinal setter, so assign it before IsResumeFinal or the wrong result
        /// button shows.
        /// </summary>
        public bool TransactionSucceeded { get; set; }

        public TransactionType TransactionType { get; set; }

		/// <summary>
		/// Must be set by the derived class before an IBAN reply arrives or GetCurrentAccountIBAN
		/// finishes, since both write its SubtitleLabel.
		/// </summary>
		protected VMListEntrySubtitle AccountIBANEntry { get; set; }

        public bool IsPreAuthenticated { get; set; }


        /// <summary>
        /// TransactionType is assigned first because both builders read IsTransfer and IsPayment to
        /// pick labels.
        /// </summary>
        protected TransactionResumeViewModel(TransactionType transactionType)
        {
            TransactionType = transactionType;
            BackNavigationEnable = true;

            // Runs the virtual CallServiceButtonOnClickAction, so a derived override executes
            // before the derived constructor body.
            BuildCallServiceButton();

            BuildGoHomeTransactionButtons();
        }

        /// <summary>
        /// False shows only the confirm button; true hides it and shows the green or red result
        /// button from TransactionSucceeded, e.g. true with TransactionSucceeded false shows only
        /// the red one. Each button gets UpdateComponent after its change.
        /// </summary>
        public bool IsResumeFinal
        {
            get { return _isResumeFinal; }
            set
            {
                _isResumeFinal = value;
                CallServiceButton.IsVisible = !_isResumeFinal;
                CallServiceButton.UpdateComponent();

                GoToDashboardTransactionSuccessButton.IsVisible = _isResumeFinal && TransactionSucceeded;
                GoToDashboardTransactionSuccessButton.UpdateComponent();

                GoToDashboardTransferFailedButton.IsVisible = _isResumeFinal && !TransactionSucceeded;
                GoToDashboardTransferFailedButton.UpdateComponent();
            }
        }

        /// <summary>
        /// Five types count as transfers here; the two card transfers get transfer labels but no
        /// analytics case in the success button.
        /// </summary>
        protected bool IsTransfer
        {
            get
            {
                return TransactionType.Equals(TransactionType.TransferenciaImediata)
                    || TransactionType.Equals(TransactionType.TransferenciaEntreContasCA)
                    || TransactionType.Equals(TransactionType.TransferenciaInterbancaria)
                    || TransactionType.Equals(TransactionType.CardTransferDO)
                    || TransactionType.Equals(TransactionType.CardTransferPermanent);
            }
        }

        /// <summary>
        /// Types that are neither transfer nor payment, such as CardChangePaymentMethod and
        /// ChargeBeFreeMethod, get the generic confirm and result labels.
        /// </summary>
        protected bool IsPayment
        {
            get
            {
                return TransactionType.Equals(TransactionType.CarregamentoTelemovel)
                    || TransactionType.Equals(TransactionType.PagamentoServicos)
                    || TransactionType.Equals(TransactionType.PagamentoEstado)
                    || TransactionType.Equals(TransactionType.PagamentoSegurancaSocial)
                    || TransactionType.Equals(TransactionType.CardPayment);
            }
        }

        /// <summary>
        /// The button text depends on category: transfer, payment, or the generic confirm label.
        /// </summary>
        private void BuildCallServiceButton()
        {
            CallServiceButton = new VMUIComponentButton
            {
                BackgroundColor = VMColor.CAMainDarkGreen,
            };

            if (IsTransfer)
            {
                CallServiceButton.Text = LanguageService["Controls_Label_btnTransfer", "!TRANSFERIR!", TextResource.CONTROLS];
            }
            else if (IsPayment)
            {
                CallServiceButton.Text = LanguageService["Controls_Label_btnPay", "!PAGAR!", TextResource.CONTROLS];
            }
            else
            {
                CallServiceButton.Text = LanguageService["Controls_Label_btnConfirmar", string.Empty, TextResource.CONTROLS];
            }

            CallServiceButton.OnClick = CallServiceButtonOnClickAction();
        }

        public virtual Func<Task> CallServiceButtonOnClickAction()
        {
            // Each click logs a ServiceCalled event, resets the background colour and runs the
            // call on the thread pool; the returned task ends when CallWebService completes.
            return () =>
            {
                EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Technical, AnalyticsEvents.ServiceCalled);
                CallServiceButton.BackgroundColor = VMColor.CAMainDarkGreen;
                return Task.Run(async () => await CallWebService(async () => await CallTransactionWebService(TransactionManager.Current.TransactionData), true));
            };
        }

        /// <summary>
        /// Both result buttons start hidden and only appear once IsResumeFinal is set; their labels
        /// are upper-cased with the current culture.
        /// </summary>
        private void BuildGoHomeTransactionButtons()
        {
            string titleSuccessLabel;
            string titleFailedLabel;

            if (IsTransfer)
            {
                titleSuccessLabel = LanguageService["Controls_Label_btnTransferSuccessful", "!TRANSFERÊNCIA EFECTUADA COM SUCESSO!", TextResource.CONTROLS].ToUpper();
                titleFailedLabel = LanguageService["Controls_Label_btnErrorTransfer", "!TRANSFERÊNCIA NÃO EFECTUADA!", TextResource.CONTROLS].ToUpper();
            }
            else if (IsPayment)
            {
                titleSuccessLabel = LanguageService["Controls_Label_btnPaymentSuccessful", "!Pagamento Efectuado Com Sucesso!", TextResource.CONTROLS].ToUpper();
                titleFailedLabel = LanguageService["Controls_Label_btnErrorPayment", "!Pagamento Não Efectuado!", TextResource.CONTROLS].ToUpper();
            }
            else
            {
                titleSuccessLabel = LanguageService["Ecra_Message_TransactionCompletedSuccess", string.Empty, TextResource.MESSAGE].ToUpper();
                titleFailedLabel = LanguageService["Ecra_Message_TransactionCompletedError", "!Operação Não Efectuada!", TextResource.MESSAGE].ToUpper();
            }

            GoToDashboardTransactionSuccessButton = new VMUIComponentButton
            {
                IsVisible = false,
                Text = titleSuccessLabel,
                BackgroundColor = VMColor.CABannerGreen,
                OnClick = () =>
                {
                    // Only three transfer types and three payment types log OperationExecuted;
                    // card operations and CarregamentoTelemovel log nothing before going to the
                    // dashboard.
                    if (IsTransfer)
                    {
                        switch (TransactionType)
                        {
                            case TransactionType.TransferenciaEntreContasCA:
                                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.TransferPelneRex);
                                break;
                            case TransactionType.TransferenciaImediata:
                                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.TransferImmediate);
                                break;
                            case TransactionType.TransferenciaInterbancaria:
                                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.TransferNational);
                                break;
                        }
                    }

                    if (IsPayment)
                    {
                        switch (TransactionType)
                        {
                            case TransactionType.PagamentoEstado:
                                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.PaymentState);
                                break;
                            case TransactionType.PagamentoSegurancaSocial:
                                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.PaymentSocialSecurity);
                                break;
                            case TransactionType.PagamentoServicos:
                                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.PaymentServices);
                                break;
                        }
                    }

                    return Task.Run(() => NavigationService.GoBackToDashboard());
                }
            };

            GoToDashboardTransferFailedButton = new VMUIComponentButton
            {
                IsVisible = false,
                Text = titleFailedLabel,
                BackgroundColor = VMColor.CABannerRed,
                OnClick = () => Task.Run(() => NavigationService.GoBackToDashboard())
            };
        }

		/// <summary>
		/// The base handler runs first; then any output that is not a challenge, success,
		/// commission or IBAN reply is treated as a failed transaction.
		/// </summary>
		public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

			switch (output)
			{
                case ChallengePositionsData challengeOutput:
                    // The challenge case is matched before success, so a reply of that type never
                    // counts as completed.
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case SucessData transactionCompleted:
                    TranscationCompletedSucceed(transactionCompleted);
					break;
                case ComissoesData comissoesData:
                    FillPrices(comissoesData);
					break;
                case IBANData ibanResult:
                    AccountIBANEntry.SubtitleLabel.Text = ibanResult.IBAN;
                    // Caching the IBAN lets GetCurrentAccountIBAN skip the service call next time.
                    AccountsManager.SetSelectedAccountIBAN(ibanResult.IBAN);
                    break;
                default:
                    TransactionCompletedError(output);
                    break;
            };
        }

        /// <summary>
        /// Shows only an exemption notice when the list is null or empty or its first entry's
        /// ValorComissao is 0; otherwise adds a title, a commission row and a tax row per entry,
        /// and a total of all commissions plus all taxes, e.g. entries (1.00, 0.04) and (2.00,
        /// 0.08) give 3.12.
        /// </summary>
        public virtual void FillPrices(ComissoesData comissoesData)
        {
            if (comissoesData.Comissoes == null || comissoesData.Comissoes.Count == 0 || comissoesData.Comissoes[0].ValorComissao == 0)
            {
                DataList.List.Add(new VMListEntryDetail(LanguageService["Controls_Label_lblNoPriceList", "!Esta operação está isenta de comissões!", TextResource.CONTROLS], 1, EntryDetailType.Information));
                UpdateView();
                return;
            }

            DataList.List.Add(new VMListEntryDetail(LanguageService["Controls_Label_lblTituloPrecario", string.Empty, TextResource.CONTROLS]));

            foreach (var item in comissoesData.Comissoes)
            {
                var subtitleInlineComissao = new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblComissaoTransferencia", string.Empty, TextResource.CONTROLS], VMFormatter.ToAmountFormat(item.ValorComissao))
                {
                    TitleLabel = { ForceNumberOfLines = true }
                };
                DataList.List.Add(subtitleInlineComissao);

                var subtitleInlineComissionTax = new VMListEntrySubtitleInline(LanguageService["Controls_Label_lblImpostoComissao", string.Empty, TextResource.CONTROLS], VMFormatter.ToAmountFormat(item.ValorImposto))
                {
                    TitleLabel = { ForceNumberOfLines = true }
                };
                DataList.List.Add(subtitleInlineComissionTax);
            }

            string totalLabel = LanguageService["Controls_Label_lblTotal", string.Empty, TextResource.CONTROLS];
            decimal totalAmount = comissoesData.Comissoes.Sum(x => x.ValorComissao) + comissoesData.Comissoes.Sum(x => x.ValorImposto);
            var subtitleInlineTotal = new VMListEntrySubtitleInline(totalLabel, VMFormatter.ToAmountFormat(totalAmount))
            {
                TitleLabel = { ForceNumberOfLines = true }
            };
            DataList.List.Add(subtitleInlineTotal);

            UpdateView();
        }

        /// <summary>
        /// Adds three rows (blank, disclaimer, blank) without calling UpdateView, so the caller
        /// refreshes the view.
        /// </summary>
        public void AddPreAuthenticatedDisclaimer()
        {
            DataList.List.Add(new VMListEntryEmpty());
            DataList.List.Add(new VMListEntryDetail(LanguageService["Ecra_Message_DisclaimerPreAutenticada", "!Esta operação é segura, não necessita de autenticação. Por favor, verifique os dados e confirme a operação.!", TextResource.MESSAGE], 2));
            DataList.List.Add(new VMListEntryEmpty());
        }

        /// <summary>
        /// Marks the transaction completed and failed and stores the reply's ErrorMessage before
        /// moving to the result screen.
        /// </summary>
        private void TransactionCompletedError(OutputData output)
        {
            TransactionManager.Current.IsCompleted = true;
            TransactionManager.Current.IsSucceeded = false;
            TransactionManager.Current.ErrorMessage = output.ErrorMessage;

            TransactionFinishedNavigate();
        }

        /// <summary>
        /// The challenge screen gets the service call to repeat, the back action and
        /// CallWebServiceSucceed, so its reply comes back through the same switch; IsFromChallenge
        /// is set after navigation starts.
        /// </summary>
        public virtual void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var challengeInfo = output as ChallengePositionsData;
            NavigationService.GoToChallenge(challengeInfo, CallTransactionWebService, ChallengeBackAction, CallWebServiceSucceed, true, null, null, null, true);
            EvreTor.Instance.IsFromChallenge = true;
        }

        /// <summary>
        /// Pairs the given challenge data with the current transaction's input.
        /// </summary>
        public virtual async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(TransactionManager.Current.TransactionData, challengeData);
        }

        public virtual void ChallengeBackAction() => NavigationService.GoBack();

        /// <summary>
        /// Sets the completed and success flags and drops the selected account's balance entry
        /// before navigating, so AccountsManager.SelectedAccount must be set here.
        /// </summary>
        public virtual void TranscationCompletedSucceed(SucessData output)
        {
            TransactionManager.Current.IsCompleted = true;
            TransactionManager.Current.IsSucceeded = true;

			// Remove balance for account
            BalanceManager.RemoveEntryForAccount(AccountsManager.SelectedAccount.AccountNumber);

			TransactionFinishedNavigate();
        }

		/// <summary>
		/// Each TransactionType has its own result screen; any type without a case throws
		/// ArgumentOutOfRangeException, so a new type needs a case here.
		/// </summary>
		private void TransactionFinishedNavigate()
        {
            switch (TransactionType)
            {
                case TransactionType.TransferenciaEntreContasCA:
                    NavigationService.GoToJalriRoResume();
                    break;
                case TransactionType.TransferenciaInterbancaria:
                    NavigationService.GoToInterBankTransferResume();
                    break;
                case TransactionType.TransferenciaImediata:
                    NavigationService.GoToImmediateTransferResume();
                    break;
                case TransactionType.CarregamentoTelemovel:
                    NavigationService.GoToCellphonePaymentResume();
                    break;
                case TransactionType.PagamentoServicos:
                    NavigationService.GoToServicesPaymentsResume();
                    break;
                case TransactionType.PagamentoEstado:
                    NavigationService.GoToStatePaymentsResume();
                    break;
                case TransactionType.PagamentoSegurancaSocial:
                    NavigationService.GoToSocialSecurityPaymentsResume();
                    break;
                case TransactionType.CardTransferDO:
                    NavigationService.GoToCreditCardTransferDOResume();
                    break;
                case TransactionType.CardTransferPermanent:
                    NavigationService.GoToCreditCardTransferPermanentResume();
                    break;
                case TransactionType.CardPayment:
					NavigationService.GoToCreditCardPaymentResume();
                    break;
                case TransactionType.CardChangePaymentMethod:
                    NavigationService.GoToCreditCardChangePaymentMethodResume();
                    break;
                case TransactionType.ChargeBeFreeMethod:
                    NavigationService.GoToChargeBeFreeResume();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(TransactionType), TransactionType, null);
            }
        }

        /// <summary>
        /// Before the final summary back is a plain GoBack. Afterwards it goes to the dashboard
        /// when that is the current menu item, otherwise to the transaction menu for the seven bank
        /// transfer and payment types, and to cards for every other type.
        /// </summary>
        public override void NavigateBack()
        {
            if (!IsResumeFinal)
            {
                NavigationService.GoBack();
                return;
            }

            if (EvreTor.Instance.CurrentMenuItem == MenuItem.Dashboard)
            {
                NavigationService.GoBackToDashboard();
            }
            else
            {
                switch (TransactionType)
                {
                    case TransactionType.TransferenciaInterbancaria:
                    case TransactionType.TransferenciaEntreContasCA:
                    case TransactionType.TransferenciaImediata:
                    case TransactionType.CarregamentoTelemovel:
                    case TransactionType.PagamentoServicos:
                    case TransactionType.PagamentoEstado:
                    case TransactionType.PagamentoSegurancaSocial:
                        NavigationService.GoBackToTransactionMenu();
                        break;
                    case TransactionType.CardTransferPermanent:
                    case TransactionType.CardTransferDO:
                    case TransactionType.CardPayment:
                    case TransactionType.ChargeBeFreeMethod:
                    case TransactionType.CardChangePaymentMethod:
                    default:
                        NavigationService.GoBackToCards();
                        break;
                }
            }
        }

        /// <summary>
        /// Always allows back navigation and never asks for a single pop.
        /// </summary>
        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;
            return true;
        }

        /// <summary>
        /// Being async void, callers cannot await it or catch its exceptions. The service call is
        /// made only when no IBAN is cached for the selected account.
        /// </summary>
        public async void GetCurrentAccountIBAN()
        {
            if (String.IsNullOrEmpty(AccountsManager.GetSelectedAccountIBAN()))
            {
                var accountNumberData = new AccountNumberData()
                {
                    AccountNumber = AccountsManager.SelectedAccount.AccountNumber
                };

				await CallWebService(async () => await ServiceManager.Current.Invoke<Core.Services.ConsultaNib>(accountNumberData), true);
			}
            // Reads the cache again after any call, so the label shows whatever
            // GetSelectedAccountIBAN returns, empty if nothing was stored.
            AccountIBANEntry.SubtitleLabel.Text = AccountsManager.GetSelectedAccountIBAN();
        }
    }
}
