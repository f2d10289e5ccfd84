/*
 * Viewer with an accept button; SetPDFAsRead flags CGPdfRead in the shared CatCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer.Cat
{
    public class DocCatCGViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CatCache.CGPdfRead = true;
        }
    }
}
