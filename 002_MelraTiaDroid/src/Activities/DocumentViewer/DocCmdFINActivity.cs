/*
 * Registers an activity with the Cmd theme that reuses BaseDocumentViewerActivity unchanged, bound
 * to DocCmdFINViewModel.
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
    [Activity(Label = "DocCmdFINActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocCmdFINActivity : BaseDocumentViewerActivity<DocCmdFINViewModel>
    {
    }
}
