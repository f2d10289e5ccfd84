/*
 * Viewer with an accept button; SetPDFAsRead flags CGPdfRead in the shared MpDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocMpDcCGViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.MpDocCache.CGPdfRead = true;
        }
    }
}
