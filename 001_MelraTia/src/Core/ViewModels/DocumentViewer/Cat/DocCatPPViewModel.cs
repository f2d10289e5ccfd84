/*
 * Viewer with an accept button; SetPDFAsRead flags PPPdfRead in the shared CatCache.
 */
namespace MelraTia.Core.ViewModels.DocumentViewer.Cat
{
    public class DocCatPPViewModel : BaseDocumentViewerViewModel
    {
        public override bool HasAcceptButton { get => true; }

        public override void SetPDFAsRead()
        {
            App.EvreTor.Instance.CatCache.PPPdfRead = true;
        }
    }
}
