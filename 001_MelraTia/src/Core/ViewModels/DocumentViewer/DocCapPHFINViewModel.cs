/*
 * Viewer with an accept button; SetPDFAsRead flags PHFINPdfRead in the shared CapDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocCapPHFINViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CapDocCache.PHFINPdfRead = true;
        }
    }
}
