/*
 * Viewer with an accept button; SetPDFAsRead flags FIDPdfRead in the shared DpNetDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer.DpNet
{
    public class DocDPNetDcFIDViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.DpNetDocCache.FIDPdfRead = true;
        }
    }
}
