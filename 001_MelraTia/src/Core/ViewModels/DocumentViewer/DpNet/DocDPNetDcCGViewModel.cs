/*
 * Viewer with an accept button; SetPDFAsRead flags CGPdfRead in the shared DpNetDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer.DpNet
{
    public class DocDPNetDcCGViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.DpNetDocCache.CGPdfRead = true;
        }
    }
}
