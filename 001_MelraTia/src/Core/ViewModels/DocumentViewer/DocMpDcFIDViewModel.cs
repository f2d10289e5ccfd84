/*
 * Viewer with an accept button; SetPDFAsRead flags FIDPdfRead in the shared MpDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocMpDcFIDViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.MpDocCache.FIDPdfRead = true;
        }
    }
}
