/*
 * Registers an activity with the CmdThemeNoActionBar theme that reuses BaseDocumentViewerActivity
 * unchanged, bound to DocDPNetDcCGViewModel.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Core.ViewModels.DocumentViewer.DpNet;

namespace MelraTia.Droid.Activities.DocumentViewer.DpNet
{
    [Activity(Label = "DocDPNetDcCGActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocDPNetDcCGActivity : BaseDocumentViewerActivity<DocDPNetDcCGViewModel>
    {
    }
}
