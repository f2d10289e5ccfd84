/*
 * Viewer with an accept button; SetPDFAsRead flags CGPdfRead in the shared CmdVCRCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCmdVCRCGViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CmdVCRCache.CGPdfRead = true;
        }
    }
}
