/*
 * Viewer with an accept button; SetPDFAsRead flags FINPdfRead in the shared CmdCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCmdFINViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CmdCache.FINPdfRead = true;
        }
    }
}
