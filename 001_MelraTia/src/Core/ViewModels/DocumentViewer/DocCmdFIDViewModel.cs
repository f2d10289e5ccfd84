/*
 * Viewer with an accept button; SetPDFAsRead flags FIDPdfRead in the shared CmdCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCmdFIDViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CmdCache.FIDPdfRead = true;
        }
    }
}
