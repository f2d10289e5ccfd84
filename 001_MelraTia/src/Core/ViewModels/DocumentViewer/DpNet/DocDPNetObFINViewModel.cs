/*
 * Viewer without an accept button; marking the PDF read records nothing.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer.DpNet
{
    public class DocDPNetObFINViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => false; }

        public override void SetPDFAsRead() { }
    }
}
