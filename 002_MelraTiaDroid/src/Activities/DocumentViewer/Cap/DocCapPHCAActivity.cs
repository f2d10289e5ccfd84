/*
 * Registers an activity with the CmdThemeNoActionBar theme that takes all its behaviour from
 * BaseDocumentViewerActivity, closed over DocCapPHCAViewModel, and adds no code.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.DocumentViewer;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Total;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.Activities.DocumentViewer.Cap
{
    [Activity(Label = "DocCapPHCAActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocCapPHCAActivity : BaseDocumentViewerActivity<DocCapPHCAViewModel>
    {
    }
}
