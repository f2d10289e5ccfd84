/*
 * Viewer with an accept button; SetPDFAsRead flags FINPdfRead in the shared DpNetDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer.DpNet
{
    public class DocDPNetDcFINViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.DpNetDocCache.FINPdfRead = true;
        }
    }
}
