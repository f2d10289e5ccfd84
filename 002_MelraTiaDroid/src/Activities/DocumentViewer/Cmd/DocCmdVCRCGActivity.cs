/*
 * Registers an activity with the Cmd theme that reuses BaseDocumentViewerActivity unchanged, bound
 * to DocCmdVCRCGViewModel.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.DocumentViewer;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.Activities.DocumentViewer.Cmd
{
    [Activity(Label = "DocCmdVCRCGActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocCmdVCRCGActivity : BaseDocumentViewerActivity<DocCmdVCRCGViewModel>
    {
    }
}
