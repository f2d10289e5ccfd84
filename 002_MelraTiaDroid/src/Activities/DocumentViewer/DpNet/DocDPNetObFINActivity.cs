/*
 * Registers an activity with the CmdThemeNoActionBar theme that reuses BaseDocumentViewerActivity
 * unchanged, bound to DocDPNetObFINViewModel.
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
    [Activity(Label = "DocDPNetObFINActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocDPNetObFINActivity : BaseDocumentViewerActivity<DocDPNetObFINViewModel>
    {
    }
}
