/*
 * Viewer with an accept button; SetPDFAsRead flags CHFINPdfRead in the shared CapDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCapCHFINViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CapDocCache.CHFINPdfRead = true;
        }
    }
}
