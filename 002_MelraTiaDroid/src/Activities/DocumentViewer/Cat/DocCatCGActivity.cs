/*
 * Registers an activity with the CatThemeNoActionBar theme and its own label that reuses
 * BaseDocumentViewerActivity unchanged, bound to DocCatCGViewModel.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.DocumentViewer.Cat;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.Activities.DocumentViewer.Cat
{
    [Activity(Label = "TorvaBexSubscriptionProcessDocCG", Theme = "@style/CatThemeNoActionBar")]
    public class DocCatCGActivity : BaseDocumentViewerActivity<DocCatCGViewModel>
    {
    }
}
