/*
 * Registers an activity with the Cmd theme that reuses BaseDocumentViewerActivity unchanged, bound
 * to DocCmdDICViewModel.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Core.ViewModels.DocumentViewer;

namespace MelraTia.Droid.Activities.DocumentViewer
{
    [Activity(Label = "DocCmdDICActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocCmdDICActivity : BaseDocumentViewerActivity<DocCmdDICViewModel>
    {
    }
}
