/*
 * Runs the final contract step of the credit flow: it shows the contract texts, loads the contract
 * document and confirms the hire. GoToDocument calls LoadDocument, which creates a proposal first
 * when the shared credit cache has no proposal id, and then requests the contract. The service
 * replies arrive in CallWebServiceSucceed, which writes the proposal id and the document content
 * back into the shared EvreTor caches that LoadDocument then reads. ConfirmAsync sends the limits
 * update for the cached proposal. A challenge reply sends the user to a challenge screen that
 * resends the same input and later reports back through CallWebServiceSucceed, where success opens
 * the completion screen.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using Xamarin.Essentials;
using DorroVan;
using static AlriTo.Core.Data.ErrorData;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    /// <summary>
    /// Screen model for the credit hire step. Its state lives mostly in the EvreTor singleton, so
    /// the proposal id, document contents and read flag outlive this instance.
    /// </summary>
    public class CapCreditHireViewModel : CaProntoBaseViewModel
    {

        #region "Credit Hire Data"

        #region "Public Texts"

        public string CreditHireTitle
        {
            // Each label is read from the language service by key, together with a default text
            // and a resource group.
            get { return LanguageService["Message_Label_cap_credithire_title", "!Contratação!", Language.TextResource.MESSAGE]; }
        }

        public string CreditHireCreditInfo
        {
            get { return LanguageService["Message_Label_cap_credithire_info", "!Este é o seu contrato de!", Language.TextResource.MESSAGE]; }
        }

        public string CreditHireCCPBold
        {
            // Uppercasing happens here, so the displayed text is capitals whatever case the stored
            // text uses.
            get { return LanguageService["Message_Label_cap_credithire_ccpbold", "!EX CRÉDITO PRONTO!", Language.TextResource.MESSAGE].ToUpper(); }
        }

        public string CreditHireCreditInfo2
        {
            get { return LanguageService["Message_Label_cap_credithire_info2", "!que está prestes a celebrar com o!", Language.TextResource.MESSAGE]; }
        }

        public string CreditHireCABold
        {
            get { return LanguageService["Message_Label_cap_credithire_creditcabold", "!BANCO EXEMPLO.!", Language.TextResource.MESSAGE].ToUpper(); }
        }

        public string CreditHireCreditInfo3
        {
            get { return LanguageService["Message_Label_cap_credithire_info3", "!Deve lê-lo atentamente e caso necessite de algum esclarecimento deve, antes de o formalizar, contactar o serviço Linha Directa.!", Language.TextResource.MESSAGE]; }
        }

        public string BeforeReadLabel
        {
            // Stored texts may hold the two characters backslash and n; replacing them turns them
            // into real line breaks.
            get { return LanguageService["Message_Label_cap_credithire_after_read", "!Após leitura do seu Contrato EX CRÉDITO PRONTO, esta minuta ficará disponível para consulta nos documentos digitais do serviço EX Online. Se pretender pode gravá-lo nos seus ficheiros do computador, devendo para tal descarregá-lo, através da opção disponível e enviar para o seu e-mail.!", Language.TextResource.MESSAGE].Replace("\\n", "\n"); }
        }

        public string MandatoryReadLabel
        {
            get { return LanguageService["Message_Label_cap_prehire_mandatory_read1", "!Para continuar, é!", Language.TextResource.MESSAGE]; }
        }

        public string MandatoryReadBoldLabel
        {
            get { return LanguageService["Message_Label_cap_prehire_mandatory_read_bold", "!obrigatório!", Language.TextResource.MESSAGE]; }
        }

        public string MandatoryRead2Label
        {
            get { return LanguageService["Message_Label_cap_hire_mandatory_read2", "!ler o contrato:!", Language.TextResource.MESSAGE]; }
        }

        public string MandatoryReadLabelEnd
        {
            get { return LanguageService["Message_Label_cap_prehire_mandatory_read_end", "!O documento obrigatório!", Language.TextResource.MESSAGE]; }
        }

        public string MandatoryReadLabelEndBold
        {
            get { return LanguageService["Message_Label_cap_prehire_mandatory_read_end_bold", "!foi lido.!", Language.TextResource.MESSAGE]; }
        }

        public string LoanContractButtonLabel
        {
            get { return LanguageService["Controls_Button_cap_credithire_loan_contract", "!Contrato de empréstimo EX CRÉDITO PRONTO!", Language.TextResource.CONTROLS]; }
        }

        public string ReadAcceptLabel
        {
            get { return LanguageService["Message_Label_cap_credithire_read_accept", "!Li, compreendi e aceito as condições\n contratuais do meu contrato EX CRÉDITO PRONTO.!", Language.TextResource.MESSAGE]; }
        }

        public string HelpLineLabel
        {
            get { return LanguageService["Message_Label_cap_credithire_help_line", "!Em caso de dúvidas, contacte a!", Language.TextResource.MESSAGE]; }
        }

        public string HelpButtonLabel
        {
            get { return LanguageService["Controls_Button_cap_prehire_help_label", "!Linha Directa 800 00 00 00!", Language.TextResource.CONTROLS]; }
        }

        public string ConfirmButtonLabel
        {
            get { return LanguageService["Controls_Button_cap_credithire_confirm", "!CONFIRMAR!", Language.TextResource.CONTROLS].ToUpper(); }
        }

        public string PhoneNumber = "800000000";

        public override string AnalyticsScreenName => AnalyticsEvents.CapCreditHireNav;

        #endregion


        #region "Private vars"

        /// <summary>
        /// Kept as a field so the one-argument CallTransactionWebService overload, used as the
        /// challenge retry, resends the same input that ConfirmAsync built.
        /// </summary>
        private UpdatePreAprovedLimitsInputData _updateLimitsInputData;

        /// <summary>
        /// Reads the shared read flag for the contract. It is not stored here, so it reflects
        /// whatever the document screen set.
        /// </summary>
        public bool IsPDFRead => EvreTor.Instance.CapDocCache.CHFINPdfRead;

        #endregion

        #endregion


        #region "Event Handlers"

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Raises change notifications for every property so that bound labels pick up their
            // texts once the view has loaded.
            RaiseAllPropertiesChanged();
        }

        public override void ViewWillAppear()
        {
            // The location id is set in the shared instance before the base appearance logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("capcredithire");
            base.ViewWillAppear();
        }

        public async Task GoToDocument()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditHireNav, AnalyticsEvents.CapDocumentsNav);
            // LoadDocument may create the proposal and fetch the contract; it sets PDFByteData
            // only when a contract arrives, so any earlier value is cleared before this check.
            EvreTor.Instance.PDFByteData = null;
            await LoadDocument(CapDocType.CreditHireContract, LoanContractButtonLabel, "P");
            if (EvreTor.Instance.PDFByteData != null)
            {
                NavigationService.GoToDocCapCHFIN();
            }
        }

        /// <summary>
        /// Leaving the screen clears the contract read flag, so coming back requires the contract
        /// to be read again before IsPDFRead is true.
        /// </summary>
        public override void NavigateBack()
        {
            base.NavigateBack();
            EvreTor.Instance.CapDocCache.CHFINPdfRead = false;
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CapCreditHireNav);
        }

        public async Task ConfirmAsync()
        {
            // The processing indicator is hidden after the try block, so it closes whether the
            // call completes or throws.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            try
            {
                // The cached proposal id must hold a value here, because .Value is read directly.
                // It is normally set when LoadDocument created the proposal.
                _updateLimitsInputData = new UpdatePreAprovedLimitsInputData
                {
                    ProposalId = EvreTor.Instance.CapCreditCache.IdProposal.Value
                };
                ServiceCalled = "UpdatePreAprovedLimits";
                await CallWebService(async () => await CallTransactionWebService(_updateLimitsInputData), false);
            }
            catch (Exception)
            { }

            EvreTor.Instance.AlertsService.HideServiceProcessing();

        }

        /// <summary>
        /// Dispatches on the concrete reply type. The same handler serves proposal creation,
        /// document download, the challenge request and the final success.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            switch (output)
            {
                case CreateProposalOutputData outData:
                    // Stores the new proposal id so that LoadDocument, reading the cache right
                    // after its awaited call, can continue with the document request.
                    EvreTor.Instance.CapCreditCache.IdProposal = outData.ProposalId;
                    break;
                case GetDocumentOutputData outData:
                    // The contract content is stored in its document-type slot, which is the slot
                    // LoadDocument reads back after the GetDocument call.
                    EvreTor.Instance.CapPdfsContents[(int)CapDocType.CreditHireContract] = outData.FileContent;
                    break;
                case ChallengePositionsData data:
                    // The confirm call asked for a challenge, so control moves to the challenge
                    // screen instead of finishing here.
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case SucessData data:
                    Console.WriteLine("Success data reached");
                    // The credited account's cached balance is dropped so it reloads with the credit.
                    BalanceManager.RemoveEntryForAccount(EvreTor.Instance.CapAccounts.SelectedAccount.NrConta);
                    NavigationService.GoToCapCreditComplete();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapCreditHireNav, AnalyticsEvents.CapCreditCompleteNav);
                    EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CapCreditCompleted);
                    break;
            }
        }

        /// <summary>
        /// Invokes the limits update service with the given input and an optional challenge answer.
        /// The caller receives the reply, and success handling goes through CallWebServiceSucceed.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<UpdatePreAprovedLimits>(input, challengeData);
        }

        /// <summary>
        /// Overload in the shape the challenge screen calls: it takes only the challenge answer and
        /// reuses _updateLimitsInputData.
        /// </summary>
        public virtual async Task<OutputData> CallTransactionWebService(ChallengeData challengeData = null)
        {
            return await this.CallTransactionWebService(_updateLimitsInputData, challengeData);
        }

        /// <summary>
        /// Passes the challenge screen a retry delegate, a back action that uses the base
        /// navigation (skipping this class's read-flag reset), and CallWebServiceSucceed, so the
        /// final success reply still reaches the switch above.
        /// </summary>
        public virtual void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var data = output as ChallengePositionsData;
            // The cached document contents are dropped before leaving for the challenge.
            EvreTor.Instance.CapPdfsContents = null;
            NavigationService.GoToCapChallenge(data, CallTransactionWebService, () => base.NavigateBack(), CallWebServiceSucceed, true);
        }


        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);
            // Only the Error type also navigates back; other error types get just the base
            // handling.
            switch (error.Type)
            {
                case ErrorType.Error:
                    base.NavigateBack();
                    break;
            }
        }


        #endregion


        #region "Commands"


        public override void ShowHelp()
        {
            string messageTitle = LanguageService["Message_Label_cap_general_information", "!Informação!", Language.TextResource.MESSAGE];
            // The legal notice text is loaded here; only literal backslash-n sequences are altered
            // before display.
            string message = LanguageService["Message_Label_cap_hire_info_message", "!Nos termos do artº 17º do Decreto-Lei 133/2009 de 2 de Junho, após contratação do crédito, se necessitar de o revogar sem motivo, pode faze-lo no prazo de 14 dias de calendário, contados da data em que o montante mutuado lhe seja creditado e fique disponível para a sua utilização – data em que o crédito se considera celebrado ou data em que o contrato EX CRÉDITO PRONTO fique disponível nos Documentos Digitais do serviço EX Online. A ordem de revogação está disponível na opção Consultas > EX Crédito Pronto, durante o período indicado. Para mais informações consulte a cláusula sobre o Direito de Livre Revogação, disponível no seu contrato de crédito.!", Language.TextResource.MESSAGE];

            NavigationService.ShowCapLiquidatePopup(
                        messageTitle,
                        message.Replace("\\n", "\n"),
                        LanguageService["Controls_Label_btnFechar", string.Empty, Language.TextResource.CONTROLS].ToUpper(), true);
        }

        #endregion

        #region CreateProposal (If no available IdProposal on cache)

        /// <summary>
        /// Loads the contract for display. A proposal is created first when none is cached, and the
        /// flow stops with an error alert when no proposal id or no document content can be
        /// obtained.
        /// </summary>
        public async Task LoadDocument(CapDocType type, string title, string operType)
        {
            // A nullable with no value gives an empty string from ToString, so a missing proposal
            // id is caught by the IsNullOrEmpty check. For example, IdProposal null gives "",
            // while 1234 gives "1234".
            var proposalId = EvreTor.Instance.CapCreditCache.IdProposal.ToString();
            if (string.IsNullOrEmpty(proposalId))
            {
                CreateProposalInputData createProposalInput = new CreateProposalInputData
                {
                    ClientNumber = AccountsManager.AccountAssociatedData.CustomerNumber,
                    IdSimulation = EvreTor.Instance.CapCreditCache.IdSimulation,
                    Nib = EvreTor.Instance.CapAccounts.SelectedAccount.NrConta,
                    TaxNumber = AccountsManager.AccountAssociatedData.Nif,
                    CreditFamily = EvreTor.Instance.CapInput.CreditFamily,
                    Accounts = EvreTor.Instance.CapAccounts.Accounts
                };

                ServiceCalled = "CreateProposal";
                await CallWebService(async () => await ServiceManager.Current.Invoke<CreateProposal>(createProposalInput), true);
                // The id is reread from the cache because CallWebServiceSucceed stored it while
                // the awaited call completed.
                proposalId = EvreTor.Instance.CapCreditCache.IdProposal.ToString();
            }

            // Still empty after the attempt means proposal creation gave no id, so no document is
            // requested.
            if (string.IsNullOrEmpty(proposalId))
            {
                ShowMockPdfError();
                return;
            }

            var getDocumentInputData = new GetDocumentInputData
            {
                OperationNumber = proposalId,
                DocumentCode = LanguageService["Message_cap_contract_doc_code", "CONT", Language.TextResource.MESSAGE],
                OperationType = operType,
                ClientNumber = AccountsManager.AccountAssociatedData.CustomerNumber
            };

            ServiceCalled = "GetDocument";
            await CallWebService(async () => await ServiceManager.Current.Invoke<GetDocument>(getDocumentInputData), true);

            // The slot was filled by CallWebServiceSucceed during the awaited call. If it is
            // empty, the reply carried no content or the call failed.
            string pdfString = EvreTor.Instance.CapPdfsContents[(int)type];
            if (string.IsNullOrEmpty(pdfString))
            {
                ShowMockPdfError();
                return;
            }
            // The content arrives as base64 text. Only a successful decode sets PDFByteData, which
            // GoToDocument checks before navigating.
            EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdfString);
            EvreTor.Instance.PDFTitle = title;

        }

        /// <summary>
        /// Shows the error alert with the language service title and fixed message and button
        /// texts.
        /// </summary>
        public void ShowMockPdfError() => this.AlertsService.ShowAlert(LanguageService["text", "dialog_title_atencao", Language.TextResource.MESSAGE], "Erro Pdf Inválido", "Ok");

        #endregion


    }
}
