/*
 * Common base for the PDF viewer screens. On load it takes the title and the bytes from shared
 * EvreTor fields filled by whoever opened the viewer. NavigateBack clears those fields before
 * leaving, so the next viewer does not start with leftover data. Subclasses decide whether an
 * accept button appears and what SetPDFAsRead records; the base version does nothing.
 */
using System;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using MelraTia.App;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public abstract class BaseDocumentViewerViewModel : CABaseViewModel
    {
        /// <summary>
        /// Holds the same array reference that the shared field had at load time; clearing the
        /// shared field later does not empty this one.
        /// </summary>
        public byte[] PdfByteData;
        /// <summary>
        /// Not assigned anywhere in this class.
        /// </summary>
        public string PDFUrl;

        public abstract bool HasAcceptButton { get; }

        public string AcceptButtonText => LanguageService[$"Message_Label_cap_accept_conditions", "!ACEITAR!", TextResource.MESSAGE].ToUpper();
        public string FileSavedText => LanguageService[$"Message_Label_pdf_saved", "!Ficheiro salvo em!", TextResource.MESSAGE];
        public string ActivatePermissionsText => LanguageService[$"Message_Label_pdf_activate_permission", "!Active a permissão de armazenamento para guardar.!", TextResource.MESSAGE];
        public string ExternalStorageErrorText => LanguageService[$"Message_Label_pdf_external_storage_problem", "!Erro ao aceder ao armazenamento externo.!", TextResource.MESSAGE];
        /// <summary>
        /// Uses the same key as ExternalStorageErrorText, so once that key resolves, both
        /// properties return the same text; only their fallbacks differ.
        /// </summary>
        public string SavingErrorText => LanguageService[$"Message_Label_pdf_external_storage_problem", "!Erro ao gravar o documento.!", TextResource.MESSAGE];

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = EvreTor.Instance.PDFTitle;
            // Read once in ViewDidLoad; if the shared field changes later, this view model does
            // not see it.
            PdfByteData = EvreTor.Instance.PDFByteData;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("documentviewer");

            base.ViewWillAppear();
        }

        public virtual void SetPDFAsRead() { }

        public override void NavigateBack()
        {
            // The cache is cleared before GoBack, so the previous screen already finds the shared
            // PDF fields set to null.
            ClearPDFCache();
            NavigationService.GoBack();
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CapOnboardDocumentsStartedNav);
        }

        public void ClearPDFCache()
        {
            EvreTor.Instance.PDFByteData = null;
            EvreTor.Instance.PDFTitle = null;
        }

        public void ShowMockPdfError()
        {
            // The alert's OK button calls NavigateBack, which clears the PDF cache and then leaves
            // the viewer.
            AlertsService.ShowAlert(LanguageService["text", "dialog_title_atencao", TextResource.MESSAGE], "Erro Pdf Inválido", "Ok", NavigateBack, true);
        }
    }
}
