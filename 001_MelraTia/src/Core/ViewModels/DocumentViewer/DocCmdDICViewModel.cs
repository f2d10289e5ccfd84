/*
 * Viewer with an accept button; SetPDFAsRead flags InfoPdfRead in the shared CmdCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCmdDICViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CmdCache.InfoPdfRead = true;
        }
    }
}
