/*
 * Drives the screen for the six pre-contract documents. A document is fetched by type and process
 * id, its base64 content is decoded into shared app state, and the matching viewer is opened. Read
 * flags for each document live in CmdCache. On load, the user's agreement flag is read from the
 * server, and if it is set, all six flags are marked read. Going back clears the flags, and
 * SetUserAgreementAsync sends the current agreement value to the server.
 */
using System.Threading.Tasks;
using MelraTia.App;
using System;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Utils;
using MelraTia.Core.Application;
using MelraTia.Core.HttpRequests.Services.CMD;
using MelraTia.Core.HttpRequests.Models.CMD.Requests;
using MelraTia.Core.HttpRequests.Models.CMD.Results;


namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    public class CmdACDocumentationViewModel : CmdBaseViewModel
    {
        /// <summary>
        /// Bound to the agreement checkbox; loaded in GetUserAgreementReadAsync, changed by
        /// UpdateUserAgreementRead and sent by SetUserAgreementAsync.
        /// </summary>
        public bool UserAgreementRead;

        public override string AnalyticsScreenName => AnalyticsEvents.CmdDocsNav;

        public string CmdDocInfoText => LanguageService["Message_cmd_documentation_info", "!Para continuar, é obrigatório ler toda a documentação pré-contratual!", Language.TextResource.MESSAGE];

        public string CmdDocFinButtonText => LanguageService["Message_cmd_documentation_pdf1", "!Ficha de Informação Normalizada!", Language.TextResource.MESSAGE];

        public string CmdDocFidButtonText => LanguageService["Message_cmd_documentation_pdf2", "!Formulário de Informação do Depositante!", Language.TextResource.MESSAGE];

        public string CmdDocDICButtonText => LanguageService["Message_cmd_documentation_pdf3", "!Documento de Informação sobre Comissões!", Language.TextResource.MESSAGE];

        public string CmdDocCGButtonText => LanguageService["Message_cmd_documentation_pdf4", "!Condições Gerais!", Language.TextResource.MESSAGE];

        public string CmdDocGDPRButtonText => LanguageService["Message_cmd_documentation_pdf5", "!Informação aos Clientes Sobre o Tratamento de Dados Pessoais!", Language.TextResource.MESSAGE];

        public string CmdDocRSButtonText => LanguageService["Message_cmd_documentation_pdf6", "!Regras de Utilização e de Segurança do BE Online!", Language.TextResource.MESSAGE];

        public string CmdUserAgreementText => LanguageService["Message_cmd_documentation_agreement", "!Li e compreendi toda a informação pré-contratual, sinto-me esclarecido e não necessitando de esclarecimentos adicionais.!", Language.TextResource.MESSAGE];

        public string CmdContinueButtonText => LanguageService["Controls_cmd_documentation_continue", "!CONTINUAR!", Language.TextResource.CONTROLS].ToUpper();

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            // Runs after the base load so that the read flags are settled before the view first
            // checks AllDocumentsRead.
            await GetUserAgreementReadAsync();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacdocumentation");
            base.ViewWillAppear();
        }

        #region GetDocuments

        public async Task GetDocumentDataAsync(CmdACDocType docType)
        {
            // The process id ties the document request to this account-opening process on the
            // server.
            var processId = await EvreTor.Instance.CmdCache.GetProcessId();

            // The enum value is cast to int and sent as the document type code.
            var result = await OpeningDocumentsService.Invoke((int)docType, processId);

            // An empty or missing document clears PDFContent, which GoToDocumentAsync checks for null,
            // so a PDF from an earlier document is not shown.
            if (result == null || String.IsNullOrEmpty(result.Document))
            {
                EvreTor.Instance.PDFContent = null;
                return;
            }

            EvreTor.Instance.PDFContent = result.Document;
            // Convert.FromBase64String throws FormatException on content that is not valid base64,
            // and that exception leaves this method uncaught. PDFContent has already been set at
            // that point.
            EvreTor.Instance.PDFByteData = Convert.FromBase64String(result.Document);
            EvreTor.Instance.PDFTitle = result.DocumentDescription;

        }

        #endregion

        /// <summary>
        /// Maps each document type to its own flag in CmdCache, with DIC stored as InfoPdfRead; a
        /// value not listed counts as unread.
        /// </summary>
        public bool IsPDFRead(CmdACDocType targetDoc)
        {
            switch (targetDoc)
            {
                case CmdACDocType.FIN:
                    return EvreTor.Instance.CmdCache.FINPdfRead;
                case CmdACDocType.FID:
                    return EvreTor.Instance.CmdCache.FIDPdfRead;
                case CmdACDocType.DIC:
                    return EvreTor.Instance.CmdCache.InfoPdfRead;
                case CmdACDocType.CG:
                    return EvreTor.Instance.CmdCache.CGPdfRead;
                case CmdACDocType.GDPR:
                    return EvreTor.Instance.CmdCache.GDPRPdfRead;
                case CmdACDocType.RS:
                    return EvreTor.Instance.CmdCache.RSPdfRead;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True only when all six flags are set; evaluation stops at the first unread document.
        /// </summary>
        public bool AllDocumentsRead()
        {
            return IsPDFRead(CmdACDocType.FIN) &&
                IsPDFRead(CmdACDocType.FID) &&
                IsPDFRead(CmdACDocType.DIC) &&
                IsPDFRead(CmdACDocType.CG) &&
                IsPDFRead(CmdACDocType.GDPR) &&
                IsPDFRead(CmdACDocType.RS);
        }

        /// <summary>
        /// Only changes local state and refreshes bindings; nothing reaches the server until
        /// SetUserAgreementAsync.
        /// </summary>
        public void UpdateUserAgreementRead(bool selected)
        {
            UserAgreementRead = selected;
            RaiseAllPropertiesChanged();
        }

		async Task GetUserAgreementReadAsync()
        {
            GetOpeningGeneralTermsResult result = 
                await OpeningGeneralTermsService.Invoke();

            // A null result leaves UserAgreementRead at its current value and skips the refresh.
            if (result != null)
            {
                UserAgreementRead = result.GeneralTerms;
                RaiseAllPropertiesChanged();
            }


			// If the server reports the terms as already accepted, every document is marked read
			// so the user does not have to open each PDF again. This step only ever sets flags,
			// never clears them.
			if (!AllDocumentsRead() && UserAgreementRead)
			{
                EvreTor.Instance.CmdCache.FINPdfRead = true;
                EvreTor.Instance.CmdCache.FIDPdfRead = true;
                EvreTor.Instance.CmdCache.InfoPdfRead = true;
                EvreTor.Instance.CmdCache.CGPdfRead = true;
                EvreTor.Instance.CmdCache.GDPRPdfRead = true;
                EvreTor.Instance.CmdCache.RSPdfRead = true;
			}
        }

        public async Task GoToDocumentAsync(CmdACDocType docType)
        {
            // The spinner is hidden on both the failure path and the success path before any
            // navigation.
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");

            await GetDocumentDataAsync(docType);

            // Null here means the document came back missing or empty, because
            // GetDocumentDataAsync cleared PDFContent.
            if (EvreTor.Instance.PDFContent == null)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledCMDError(
                    AnalyticsEventType.Technical, 
                    AnalyticsEvents.GetErrorInfo(AnalyticsEvents.CmdDocsNav, AnalyticsEvents.CmdACDocumentationPdfNull));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // Each type opens its own viewer route; a type not listed hides the spinner and stays
            // on this screen.
            switch (docType)
            {
                case CmdACDocType.FIN:
                    NavigationService.GoToDocCmdFin();
                    break;

                case CmdACDocType.FID:
                    NavigationService.GoToDocCmdFid();
                    break;

                case CmdACDocType.DIC:
                    NavigationService.GoToDocCmdDic();
                    break;

                case CmdACDocType.CG:
                    NavigationService.GoToDocCmdCG();
                    break;

                case CmdACDocType.GDPR:
                    NavigationService.GoToDocCmdGDPR();
                    break;

                case CmdACDocType.RS:
                    NavigationService.GoToDocCmdRS();
                    break;
            }

        }

        public void NavigateNext()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdDocsNav, AnalyticsEvents.CmdGDPRNav);
            NavigationService.GoToCmdAccountCreationNextPage();
        }

        public override void NavigateBack()
        {
			// Clearing the flags makes a later visit start with everything unread, unless the
			// server's agreement flag sets them again on load.
			EvreTor.Instance.CmdCache.FINPdfRead = false;
			EvreTor.Instance.CmdCache.FIDPdfRead = false;
			EvreTor.Instance.CmdCache.InfoPdfRead = false;
			EvreTor.Instance.CmdCache.CGPdfRead = false;
			EvreTor.Instance.CmdCache.GDPRPdfRead = false;
			EvreTor.Instance.CmdCache.RSPdfRead = false;
            base.NavigateBack();
        }

        /// <summary>
        /// Sends UserAgreementRead as it stands, so false is saved as well as true; the service
        /// result is not checked.
        /// </summary>
        public async Task SetUserAgreementAsync()
        {
            var processId = await EvreTor.Instance.CmdCache.GetProcessId();
            var termsRequest = new SaveOpeningGeneralTermsRequest { GeneralTerms = UserAgreementRead, ProcessId = processId };

            await SaveOpeningGeneralTermsService.Invoke(termsRequest);
        }
    }
}
