/*
 * Registers an activity with the CmdThemeNoActionBar theme that reuses BaseDocumentViewerActivity
 * unchanged, bound to DocDPNetObFIDViewModel.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.DocumentViewer.DpNet;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.Activities.DocumentViewer.DpNet
{
    [Activity(Label = "DocDPNetObFIDActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocDPNetObFIDActivity : BaseDocumentViewerActivity<DocDPNetObFIDViewModel>
    {
    }
}
