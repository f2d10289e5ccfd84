/*
 * Viewer with an accept button; SetPDFAsRead flags CGPdfRead in the shared CmdCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCmdCGViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CmdCache.CGPdfRead = true;
        }
    }
}
