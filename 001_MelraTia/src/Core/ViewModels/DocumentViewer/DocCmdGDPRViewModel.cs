/*
 * Viewer with an accept button; SetPDFAsRead flags GDPRPdfRead in the shared CmdCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCmdGDPRViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CmdCache.GDPRPdfRead = true;
        }
    }
}
