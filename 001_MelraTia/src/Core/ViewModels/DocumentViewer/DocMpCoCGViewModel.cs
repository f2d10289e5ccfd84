/*
 * Viewer without an accept button; marking the PDF read records nothing.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocMpCoCGViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => false; }

        public override void SetPDFAsRead() { }
    }
}
