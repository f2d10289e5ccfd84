/*
 * Viewer with an accept button; SetPDFAsRead flags CGPdfRead in the shared CmdPCRCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCmdPCRCGViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CmdPCRCache.CGPdfRead = true;
        }
    }
}
