/*
 * Viewer with an accept button; SetPDFAsRead flags FINPdfRead in the shared MpDocCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer
{
    public class DocMpDcFINViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.MpDocCache.FINPdfRead = true;
        }
    }
}
