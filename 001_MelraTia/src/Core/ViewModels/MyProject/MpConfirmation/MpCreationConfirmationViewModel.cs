/*
 * Shows the confirmation screen for creating a savings goal and runs the service chain that
 * creates the goal against a funded savings account. ViewDidLoad fills the display fields from
 * EvreTor.Instance.ProdutoConstituir, or from fixed defaults, and stores the operation date and DO
 * account on EvreTor.Instance. ConfirmAsync first calls CreateMyProject without an account.
 * CallWebServiceSucceed then switches on each output type: it opens or reuses an account,
 * transfers the reinforcement amount into it, and creates the goal again with that account number.
 * NavigateNext then queries details, builds documents and moves on. Two static flags block
 * repeated confirmations across instances.
 */
using System;
using System.Threading.Tasks;
using meltania.Proxies.MyProject;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Core.ViewModels.MyProject.MpConfirmation
{
    public class MpCreationConfirmationViewModel : MpBaseConfirmationViewModel
    {
        private CAListEntryAccountSelector _accountSelectorListEntry;
        /// <summary>
        /// Static, so every instance of this view model shares it. ViewDidLoad clears it, and
        /// ConfirmAsync checks it to drop a confirmation while another one holds the lock.
        /// </summary>
        private static bool _lock;
        /// <summary>
        /// Also static. It is set once the savings account has been funded; after that,
        /// ConfirmAsync returns early until ViewDidLoad clears it again.
        /// </summary>
        private static bool _savingAccountOpen;
        /// <summary>
        /// Stays null until OpenSavingsAccount or the AberturaPoupanca result fills it. The
        /// CreateMyProject case in CallWebServiceSucceed uses null to tell the first creation call
        /// from the second.
        /// </summary>
        private string _savingsAccount;
        
        public override string AnalyticsScreenName => AnalyticsEvents.MpCreationConfirmationNav;
        public override string ConstitutionAmountLabel => LanguageService["Message_Label_mp_summary_amount", defaultValue:"!Montante de constituição!", textResource: TextResource.MESSAGE];
        public override string ButtonText => LanguageService["Controls_Buton_mp_constitutesavings", defaultValue:"!CONSTITUIR POUPANÇA!", textResource: TextResource.CONTROLS].ToUpper();
        public string InterestText => LanguageService["Message_Label_mp_summary_rate", defaultValue:"!Taxa de juro!", textResource: TextResource.MESSAGE];
        public string AutoRenewText => LanguageService["Message_Label_mp_summary_renovation", defaultValue:"!Renovação automática!", textResource: TextResource.MESSAGE];
        public string InterestPaymentText => LanguageService["Message_Label_mp_summary_interest", defaultValue:"!Pagamento de juros!", textResource: TextResource.MESSAGE];

        public DateTime ConstitutionDateTime { get; set; }
        public string Interest { get; set; }
        public string AutoRenew { get; set; }
        public string InterestPayment { get; set; }
        public byte[] GoalImage => EvreTor.Instance.GoalCache.GoalImage;
        
        /// <summary>
        /// Stored by the ConsultaFinPoupanca and ConsultaFIN cases of CallWebServiceSucceed and
        /// read by the PDF builders in NavigateNext.
        /// </summary>
        private ConsultaFinPoupancaOutputData _finPoupancasOutput;
        private ConsultaFINOutputData _consultaFINOutput;
            
        public override void ViewDidLoad()
        {
            var produtoConstituir = EvreTor.Instance.ProdutoConstituir;
            
            if (produtoConstituir != null)
            {   
                // The 0.## format keeps at most two decimals and drops trailing zeros, so a rate
                // of 2 shows "2%" and 1.256 shows "1.26%".
                Interest = $"{produtoConstituir.Taxa:0.##}%";

                var endDate = produtoConstituir.DataVencimento;
                // In a custom date format the / is replaced by the current culture's date
                // separator, so the text is not always slash-separated.
                EndDate = endDate.ToString("dd/MM/yyyy");
                Duration = produtoConstituir.DescricaoPrazo;
            }
            else
            {
                // With no product to constitute, the screen shows a zero rate, an end date one
                // year from today and a twelve-month duration.
                Interest = "0 %";
                var endDate= DateTime.Today.AddYears(1);
                EndDate = endDate.ToString("dd/MM/yyyy");
                Duration = "12 " + LanguageService["Message_Label_mp_general_months", defaultValue:"!MESES!", textResource: TextResource.MESSAGE]; 
            }

            // Resetting both static flags here re-enables confirmation even if an earlier instance
            // left them set.
            _lock = false;
            _savingAccountOpen = false;
            
            ConstitutionDateTime = DateTime.Today;
            
            // The liquidation confirmation screens read CurrentOperationDate as the value date of
            // their withdrawal request.
            EvreTor.Instance.CurrentOperationDate = ConstitutionDateTime;

            var constitutionDate = ConstitutionDateTime;
            ConstitutionDate = constitutionDate.ToString("dd/MM/yyyy");
            AutoRenew = AffirmativeText;
            InterestPayment = InterestPaymentString;

            // ?? turns a null formatter result into an empty string.
            ConstitutionAmount = VMFormatter.ToAmountFormat(EvreTor.Instance.GoalCache.ReinforcementAmount) ?? "";
            _accountSelectorListEntry = new CAListEntryAccountSelector{dashboard = false}; 
            
            AssociatedAccount = _accountSelectorListEntry.SelectedAccountNumber;
            AssociatedDOAccount = _accountSelectorListEntry.SelectedAccountNumber;

            // The liquidation screens send SavingsDOAccount as NrDoAssociada, so this selection
            // also governs later withdrawals.
            EvreTor.Instance.SavingsDOAccount = AssociatedDOAccount;

            base.ViewDidLoad();
        }
        
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountcreationconfirmation");
            base.ViewWillAppear();
        }
        
        /// <summary>
        /// Runs once the goal exists with a savings account. It is async void, so its caller cannot
        /// await it or catch its exceptions.
        /// </summary>
        public async void NavigateNext()
        {
            var finInputData = new ConsultaFinPoupancaInputData
            {
                NrContaPoupanca = _savingsAccount
            };
                    
            ServiceCalled = "ConsultaFinPoupanca";
            // Awaited before the PDFs are built, because the builders read _finPoupancasOutput,
            // which the ConsultaFinPoupanca case of CallWebServiceSucceed stores.
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaFinPoupanca>(finInputData), true);
            
            // Product, twelve monthly units and renewal match the fixed values OpenSavingsAccount
            // uses to open the account. The associated account comes from AccountsManager's
            // selection rather than AssociatedDOAccount.
            var consultaFINInput = new ConsultaFINInputData
            {
                Produto = "2224",
                NrUnidades = 12,
                NrContaDepositoPrazo = string.Empty,
                NrDOAssociada = AccountsManager.SelectedAccount.AccountNumber,
                TipoPrazo = "M",
                Renovacao = "S"
            };
            
            ServiceCalled = "ConsultaFIN";
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaFIN>(consultaFINInput), true);
            
            GetNewPdfV3OutputData finPdf = await PDFUtils.CreateFINPDFAsync(true, true, _finPoupancasOutput, _consultaFINOutput, false) as GetNewPdfV3OutputData;

            // Of the three documents, only the FIN one is stored in the shared MpDocCache.
            EvreTor.Instance.MpDocCache.FINPdf = finPdf.Pdf;

            GetNewPdfV3OutputData cgPdf = await PDFUtils.CreateCGPDFAsync(false, true, _finPoupancasOutput, null) as GetNewPdfV3OutputData;
            
            GetNewPdfV3OutputData fidPdf = await PDFUtils.CreateFIDPDFAsync(false, true, _finPoupancasOutput, null) as GetNewPdfV3OutputData;

            EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.MpConfirm);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpCreationConfirmationNav, AnalyticsEvents.MpConclusionNav);
            NavigationService.GoToMpConclusion();
        }
        
        /// <summary>
        /// Starts the chain with a CreateMyProject call that has no savings account; the later
        /// steps run from CallWebServiceSucceed.
        /// </summary>
        public override async Task ConfirmAsync()
        {
            if (_lock || _savingAccountOpen)
                return;

            _lock = true;
            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            try
            {
                await CreateMyProjectAsync(null);
            }
            catch (Exception e)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                _lock = true;
            }
            finally
            {
                // The finally block always waits five seconds before hiding the indicator and
                // clearing _lock, so taps within that window are still ignored.
                await Task.Delay(5000);
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                _lock = false;
            }
        }

        /// <summary>
        /// If ContaAssociadaMyProject already holds an account, it is funded directly. Otherwise
        /// the service is asked to open one, and the AberturaPoupanca case of CallWebServiceSucceed
        /// continues from its result.
        /// </summary>
        private async Task OpenSavingsAccount()
        {
            ContaSAVPorAdesaoParticularDetalhe account = EvreTor.Instance.ContaAssociadaMyProject;
            if (account != null)
            {
                _savingsAccount = account.Conta;
                await ReinforceAsync();
                _savingAccountOpen = true;
            }
            else
            {
                AberturaPoupancaInputData input = new AberturaPoupancaInputData
                {
                    Produto = "2224",
                    DoAssociada = AssociatedDOAccount,
                    Prazo = 12,
                    TipoPrazo = "M",
                    Renovacao = true,
                    Capitalizacao = true
                };
                ServiceCalled = "AberturaPoupanca";
                await CallWebService(async () => await ServiceManager.Current.Invoke<AberturaPoupanca>(input), false);
            }
        }

        /// <summary>
        /// Both branches send the same goal data from GoalCache, with the reinforcement amount as
        /// initial amount and the resized photo. A null, empty or whitespace account number is sent
        /// as an empty string.
        /// </summary>
        private async Task CreateMyProjectAsync(string savingsAccountNumber)
        {
            GoalDto goal = EvreTor.Instance.GoalCache.Goal;
            decimal initialAmmount = EvreTor.Instance.GoalCache.ReinforcementAmount;
            string b64Photo = ImageService.ResizePhoto(GoalImage);

            ServiceCalled = "CreateMyProject";
            if (string.IsNullOrWhiteSpace(savingsAccountNumber))
                await CallWebService(async () => await ServiceManager.Current.Invoke<CreateMyProject>(new CreateMyProjectInputData()
                              {
                                  AccountNumber = AssociatedDOAccount,
                                  SavingsAccountNumber = string.Empty,
                                  Goal = new GoalCreateDto()
                                  {
                                      CategoryId = goal.CategoryId,
                                      GoalSettings = goal.GoalSettings,
                                      InitialAmount = initialAmmount,
                                      Name = goal.Name,
                                      Base64Photo = b64Photo
                                  }
                              }), false);
            else
                await CallWebService(async () => await ServiceManager.Current.Invoke<CreateMyProject>(new CreateMyProjectInputData()
                              {
                                  AccountNumber = AssociatedDOAccount,
                                  SavingsAccountNumber = savingsAccountNumber,
                                  Goal = new GoalCreateDto()
                                  {
                                      CategoryId = goal.CategoryId,
                                      GoalSettings = goal.GoalSettings,
                                      InitialAmount = initialAmmount,
                                      Name = goal.Name,
                                      Base64Photo = b64Photo
                                  }
                              }), false);
        }

        /// <summary>
        /// Moves the goal's reinforcement amount from AssociatedDOAccount into _savingsAccount, so
        /// _savingsAccount must already be set when this runs.
        /// </summary>
        private async Task ReinforceAsync()
        {
            var input = new TransferenciaPpInputData
            {
                IdCanal = "CA-Online",
                Montante = EvreTor.Instance.GoalCache.ReinforcementAmount,
                NrCtaContrapartida = AssociatedDOAccount,
                NrCtaPp = _savingsAccount
            };
            ServiceCalled = "TransferenciaPP";
            await CallWebService(async () => await ServiceManager.Current.Invoke<TransferenciaPP>(input), false);
        }

        /// <summary>
        /// Being async void, the awaited steps inside each case are not awaited by whoever raises
        /// this callback.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);
            switch (output)
            {
                case AberturaPoupancaOutputData aberturaPoupancaOutput:
                    _savingsAccount = aberturaPoupancaOutput.NrContaDepositoPrazo;
                    var app = EvreTor.Instance;
                    // Records the new account so OpenSavingsAccount can reuse it. ContaProduto
                    // joins the DO account, savings account and subscription with underscores, so
                    // 100, 200 and 3 give "100_200_3".
                    app.ContaAssociadaMyProject = new ContaSAVPorAdesaoParticularDetalhe
                    {
                        Conta = _savingsAccount,
                        DataVencimento = EvreTor.Instance.ProdutoConstituir.DataVencimento,
                        ContaProduto = AssociatedDOAccount + "_" + _savingsAccount + "_" + EvreTor.Instance.CurrentSubscription
                    };
                    await ReinforceAsync();
                    _savingAccountOpen = true;
                    break;
                case TransferenciaPpOutputData _:
                    // Relies on ContaAssociadaMyProject being set, which both OpenSavingsAccount
                    // paths do before the transfer is sent.
                    EvreTor.Instance.ContaAssociadaMyProject.SaldoContabilistico = EvreTor.Instance.GoalCache.ReinforcementAmount;
                    await CreateMyProjectAsync(savingsAccountNumber: _savingsAccount);
                    break;
                case CreateMyProjectOutputData _:
                    // A null _savingsAccount marks the first CreateMyProject result, so the
                    // account still has to be opened and funded before the second creation.
                    if (_savingsAccount == null)
                    {
                        await OpenSavingsAccount();
                        break;
                    }
                    
                    // The liquidation screens send SavingsAccountId as NrContaPp. Clearing
                    // ContaAssociadaMyProject keeps a later creation from reusing this account.
                    EvreTor.Instance.SavingsAccountId = _savingsAccount;
                    EvreTor.Instance.ContaAssociadaMyProject = null;
                    // NavigateNext is not awaited, so the five-second delay below runs alongside
                    // it before _lock is cleared.
                    NavigateNext();
                    await Task.Delay(5000);

                    _lock = false;
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    break;
                case ConsultaFinPoupancaOutputData consultaFinPoupancaOutputData:
                    _finPoupancasOutput = consultaFinPoupancaOutputData;
                    break;
                case ConsultaFINOutputData consultaFINOutputData:
                    _consultaFINOutput = consultaFINOutputData;
                    break;
            }
        }

        public void GoToDashboard()
        {
            NavigationService.GoBackToDashboard();
        }

        /// <summary>
        /// Every failure clears _lock and hides the indicator. Failures of the transfer or the goal
        /// creation show an alert whose action returns to the dashboard; other failures show an
        /// alert with no action.
        /// </summary>
        public override void CallWebServiceFailed(ErrorData error)
        {
            string label = LanguageService["Controls_Label_btnNeutral", "", TextResource.CONTROLS];
            AlertsService.HideServiceProcessing();
            _lock = false;
            if (error.MethodName == "TransferenciaPP" || error.MethodName == "CreateMyProject")
            {
                AlertsService.ShowAlert(String.Empty, error.ErrorMessage, label, GoToDashboard, false);
            }
            else
            {
                AlertsService.ShowAlert(String.Empty, error.ErrorMessage, label, null, true);
            }
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
        }
    }
}
