/*
 * Drives the pre-contractual documents screen. On load it shows a processing indicator, starts
 * background loads of the product to constitute and of the MyProject info, and then runs the FIN
 * consult whose result feeds the PDF builders. Service results come back through
 * CallWebServiceSucceed, which stores the product and the info in the shared EvreTor singleton and
 * keeps the FIN output in a field of this instance. GoToDocument waits for the info load, builds
 * the chosen PDF, caches it in MpDocCache and opens the viewer, while GoToMpSummary waits for the
 * product load before moving on. Whether the documents were read is checked against the flags held
 * in MpDocCache.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using meltania.Proxies.MyProject;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpDocumentationViewModel : MyProjectBaseViewModel
    {
        #region Properties

        #region Texts

        /// <summary>
        /// Each text property passes a key, a default text and a resource group to LanguageService
        /// on every get, so the text follows the current language data rather than a value captured
        /// at construction.
        /// </summary>
        public string DocumentationTitle => LanguageService["Message_Label_mp_docs_message1", "!Documentação pré-contratual!", TextResource.MESSAGE];

        public string DocumentationSubtitle => LanguageService["Message_Label_mp_docs_message2", "!Para continuar é obrigatório ler os seguintes documentos pré-contratuais:!", TextResource.MESSAGE];

        public string DocumentationSubtitleEnd => LanguageService["Message_Label_mp_docs_message4", "!Todos os documentos obrigatórios foram lidos.!", TextResource.MESSAGE];

        public string FINButtonText => LanguageService["Message_Label_mp_onboard_docs1", "!Ficha de Informação Normalizada!", TextResource.MESSAGE];

        public string CGButtonText => LanguageService["Message_Label_mp_onboard_docs2", "!Condições Gerais!", TextResource.MESSAGE];

        public string FIDButtonText => LanguageService["Message_Label_mp_onboard_docs3", "!Ficha de Informação ao Depositante!", TextResource.MESSAGE];

        public string InfoText => LanguageService["Message_Label_mp_docs_message3", "!Para formalizar a constituição da Exemplo Poupança My Project, declaro que li, compreendi e aceito as CG de constituição da poupança MY Project, bem como as condições financeiras constantes da FIN que também li, compreendi e aceito, desejando constituir a poupança Exemplo Poupança MY Project por débito da minha conta DO indicada.!", TextResource.MESSAGE];

        public string DoubtsText => LanguageService["Message_Label_mp_onboard_message4", "!Em caso de dúvidas, contacte a!", TextResource.MESSAGE];

        public string DoubtsAction => LanguageService["Message_Label_mp_onboard_message5", "!Linha Directa Exemplo 800 000 000!", TextResource.MESSAGE];

        public string SchduleText => LanguageService["Message_Label_mp_onboard_message6", "!De 2ª a 6ª feira das 8:30h às 23:30h Sábados, Domingos e Feriados das 10:00h às 23:00h.!", TextResource.MESSAGE];

        /// <summary>
        /// The looked-up caption is upper-cased here, so the button shows capitals whatever casing
        /// the resource holds.
        /// </summary>
        public string ButtonText => LanguageService["Controls_Buton_mp_continue", "!CONTINUAR!", TextResource.CONTROLS].ToUpper();

        #endregion Texts

        public string PhoneNumber => "800000000";

        public override string AnalyticsScreenName => AnalyticsEvents.MpDocumentationNav;

        #endregion Properties

        /// <summary>
        /// Kept so GoToMpSummary can await a product load that is still running instead of starting
        /// another; it is replaced only when null or already completed.
        /// </summary>
        private Task _loadProdutosConstituirTask;
        /// <summary>
        /// Same role for the info load, awaited by GoToDocument.
        /// </summary>
        private Task _loadMyProjectInfo;
        /// <summary>
        /// Set by CallWebServiceSucceed when the FIN consult succeeds; it stays null until then and
        /// is handed as-is to each PDF builder.
        /// </summary>
        private ConsultaFINOutputData _consultaFINOutput;
        /// <summary>
        /// Computed once in ViewDidLoad; when true, the product-to-constitute steps are skipped
        /// here and in GoToMpSummary.
        /// </summary>
        private bool _hasAssociatedMyProjectAccount;
        /// <summary>
        /// Declared async void, so the view lifecycle cannot await it and the rest of the method
        /// runs on its own after each await.
        /// </summary>
        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Shown before any request; it is hidden either on the early return below or after the
            // FIN consult finishes.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            _hasAssociatedMyProjectAccount = EvreTor.Instance.ContaAssociadaMyProject != null;
            //if this member already have a MyProject account, the product constituir consult is not needed (for now)
            if (!_hasAssociatedMyProjectAccount)
            {
                _loadProdutosConstituirTask = LoadProdutosConstituirAsync();
            }
            // The info load starts for every member, runs without UI and is awaited later by
            // GoToDocument.
            _loadMyProjectInfo = LoadMpInfoAsync();

            if (!_hasAssociatedMyProjectAccount)
            {
                _loadProdutosConstituirTask = LoadProdutosConstituirAsync();
                // If the cached product is still missing, a UI-bound consult is run and awaited;
                // its result reaches EvreTor through CallWebServiceSucceed, which keeps only the
                // entry with product code "2224".
                if (EvreTor.Instance.ProdutoConstituir == null)
                {
                    ServiceCalled = "ConsultaProdutosConstituir";
                    await CallWebService(
                        () =>
                            ServiceManager.Current.Invoke<ConsultaProdutosConstituir>(
                                new ConsultaProdutosConstituirInputData()), true);
                }

                // Stops here after hiding the processing indicator shown above; the FIN consult
                // needs the chosen product first.
                if (EvreTor.Instance.ProdutoConstituir == null)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    return;
                }
            }

            // The FIN input uses fixed values, with the same product code that
            // CallWebServiceSucceed filters on, plus the number of the account currently selected
            // in AccountsManager.
            var input = new ConsultaFINInputData
            {
                Produto = "2224",
                NrUnidades = 12,
                NrContaDepositoPrazo = string.Empty,
                NrDOAssociada = AccountsManager.SelectedAccount.AccountNumber,
                TipoPrazo = "M",
                Renovacao = "S"
            };

            ServiceCalled = "ConsultaFIN";

            // On success the output is stored in _consultaFINOutput for the PDF builders used by
            // GoToDocument.
            await CallWebService(
                () =>
                    ServiceManager.Current.Invoke<ConsultaFIN>(input), true);
            // Only reached when the FIN consult completes; the early return above hides the
            // indicator itself.
            EvreTor.Instance.AlertsService.HideServiceProcessing();

        }

        /// <summary>
        /// Dispatches each successful response by its runtime type; output types not listed here
        /// are ignored.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaProdutosConstituirOutputData constituirData:
                    // Takes the first entry whose code is "2224"; a null list or no match both
                    // yield null.
                    var product = constituirData.ListaProdutos?.FirstOrDefault(p => p.Produto == "2224");
                    if (product == null)
                    {
                        // With no match, a generic error alert is shown and
                        // EvreTor.ProdutoConstituir is left unchanged, so if it was null
                        // ViewDidLoad then stops at its early return.
                        var exception = LanguageService[
                            "Ecra_Message_GENERAL_EXCEPTION",
                            string.Empty,
                            TextResource.MESSAGE];

                        var okText = LanguageService[
                            "Controls_Label_btnNeutral",
                            string.Empty,
                            TextResource.CONTROLS];

                        AlertsService.ShowAlert(string.Empty, exception, okText, null, true);
                        return;
                    }
                    EvreTor.Instance.ProdutoConstituir = product;
                    break;
                case GetMyProjectInfoOutputData infoOutput:
                    // Stored in EvreTor so LoadMpInfoAsync skips the request on later calls.
                    EvreTor.Instance.MyProjectInfo = infoOutput;
                    break;
                case ConsultaFINOutputData consultaFINOutput:
                    // Kept on this instance only, unlike the two results above.
                    _consultaFINOutput = consultaFINOutput;
                    break;
            }
        }

        public override void ViewWillAppear()
        {
            // Sets the shared location id for this screen before the base handling runs.
            EvreTor.Instance.LocationID = GetLocationIDString("mpdocumentation");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Skips the request when ProdutoConstituir is already cached in EvreTor, so repeated calls
        /// are cheap once one has succeeded.
        /// </summary>
        private async Task LoadProdutosConstituirAsync()
        {
            if (EvreTor.Instance.ProdutoConstituir == null)
            {
                // Runs without UI so it can proceed in the background; the result is stored by
                // CallWebServiceSucceed.
                await CallWebServiceWithoutUi(
                    () =>
                        ServiceManager.Current.Invoke<ConsultaProdutosConstituir>(
                            new ConsultaProdutosConstituirInputData()));
            }
        }

        /// <summary>
        /// Same cache-first pattern as LoadProdutosConstituirAsync, for the MyProject info; it
        /// completes at once when the info is already cached.
        /// </summary>
        private async Task LoadMpInfoAsync()
        {
            if (EvreTor.Instance.MyProjectInfo == null)
            {
                await CallWebServiceWithoutUi(
                    () =>
                        ServiceManager.Current.Invoke<GetMyProjectInfo>(
                            new GetMyProjectInfoInputData()));
            }
        }

        /// <summary>
        /// Reuses a product load that is still running, otherwise starts a new one, which returns
        /// at once when the product is cached; navigation happens only if the product is present
        /// after the wait.
        /// </summary>
        public async void GoToMpSummary()
        {
            if (!_hasAssociatedMyProjectAccount)
            {
                if (_loadProdutosConstituirTask == null || _loadProdutosConstituirTask.IsCompleted)
                {
                    _loadProdutosConstituirTask = LoadProdutosConstituirAsync();
                }

                EvreTor.Instance.AlertsService.ShowServiceProcessing("");
                await _loadProdutosConstituirTask;
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                // The indicator is already hidden here, so a failed load leaves the user on this
                // screen with no indicator and no navigation.
                if (EvreTor.Instance.ProdutoConstituir == null) return;
            }

            NavigationService.GoToMpSummary();

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpDocumentationNav,
                AnalyticsEvents.MpSummaryNav);
        }

        /// <summary>
        /// Shows the indicator, waits for the info (reusing a pending load), then builds the
        /// requested PDF from _consultaFINOutput and opens its viewer.
        /// </summary>
        public async Task GoToDocument(MpDcDocType type)
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            if (_loadMyProjectInfo == null || _loadMyProjectInfo.IsCompleted)
            {
                _loadMyProjectInfo = LoadMpInfoAsync();
            }

            await _loadMyProjectInfo;

            // Without the info no PDF is built; the error alert is shown and the indicator hidden
            // before returning.
            if (EvreTor.Instance.MyProjectInfo == null)
            {
                ShowMockPdfError();
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                return;
            }

            switch (type)
            {
                case MpDcDocType.FIN:
                    // The cast uses as, so a builder result of another type becomes null and takes
                    // the error branch; the FIN builder receives one more true argument than the
                    // CG and FID builders.
                    var pdf = await PDFUtils.CreateFINPDFAsync(true, false, null, _consultaFINOutput, true) as GetNewPdfV3OutputData;
                    // Because && binds tighter than ||, the alert shows when pdf is null, or when
                    // Pdf is empty outside production; for example, outside production an empty
                    // Pdf gives the alert, while a non-empty Pdf takes the else branch.
                    if (pdf == null || string.IsNullOrEmpty(pdf.Pdf) && Environment.Type != AlriTo.Core.Utils.EnvironmentType.PRODUCTION)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        // The base64 text is kept in MpDocCache, and the decoded bytes and title
                        // are set on EvreTor for the viewer screen opened next.
                        EvreTor.Instance.MpDocCache.FINPdf = pdf.Pdf;
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(pdf.Pdf);
                        EvreTor.Instance.PDFTitle = FINButtonText;
                        NavigationService.GoToDocMpDcFIN();
                    }
                    break;
                case MpDcDocType.CG:
                    // Same steps as the FIN case, using the CG builder, cache slot, title and
                    // route.
                    var cgPdf = await PDFUtils.CreateCGPDFAsync(true, false, null, _consultaFINOutput) as GetNewPdfV3OutputData;
                    if (cgPdf == null || string.IsNullOrEmpty(cgPdf.Pdf) && Environment.Type != AlriTo.Core.Utils.EnvironmentType.PRODUCTION)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.MpDocCache.CGPdf = cgPdf.Pdf;
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(cgPdf.Pdf);
                        EvreTor.Instance.PDFTitle = CGButtonText;
                        NavigationService.GoToDocMpDcCG();
                    }
                    break;
                case MpDcDocType.FID:
                    // Same steps again for FID.
                    var fidPdf = await PDFUtils.CreateFIDPDFAsync(true, false, null, _consultaFINOutput) as GetNewPdfV3OutputData;
                    if (fidPdf == null || string.IsNullOrEmpty(fidPdf.Pdf) && Environment.Type != AlriTo.Core.Utils.EnvironmentType.PRODUCTION)
                    {
                        ShowMockPdfError();
                    }
                    else
                    {
                        EvreTor.Instance.MpDocCache.FIDPdf = fidPdf.Pdf;
                        EvreTor.Instance.PDFByteData = Convert.FromBase64String(fidPdf.Pdf);
                        EvreTor.Instance.PDFTitle = FIDButtonText;
                        NavigationService.GoToDocMpDcFID();
                    }
                    break;
            }
            // Reached after every branch, including the error alerts, so the analytics navigation
            // is recorded even when no document screen was opened.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpDocumentationNav,
                AnalyticsEvents.MpDocumentNav);
        }

        /// <summary>
        /// All three read flags live in MpDocCache in EvreTor, so they outlive this view model.
        /// </summary>
        public bool AllDocumentsRead()
        {
            // All three flags must be true; the first false one ends the check.
            return IsPDFRead(MpDcDocType.FIN) && IsPDFRead(MpDcDocType.CG) && IsPDFRead(MpDcDocType.FID);
        }

        public bool IsPDFRead(MpDcDocType docType)
        {
            // Any document type other than the three handled counts as not read.
            switch (docType)
            {
                case MpDcDocType.FIN:
                    return EvreTor.Instance.MpDocCache.FINPdfRead;
                case MpDcDocType.CG:
                    return EvreTor.Instance.MpDocCache.CGPdfRead;
                case MpDcDocType.FID:
                    return EvreTor.Instance.MpDocCache.FIDPdfRead;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the title is localized; the message and the button text are fixed strings.
        /// </summary>
        public void ShowMockPdfError()
        {
            AlertsService.ShowAlert(LanguageService["dialog_title_atencao", string.Empty, TextResource.ECRAS],
                "Erro Pdf Inválido",
                "Ok",
                null,
                true);
        }
    }
}
