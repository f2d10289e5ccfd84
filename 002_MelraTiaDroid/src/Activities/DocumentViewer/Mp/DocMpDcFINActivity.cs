/*
 * Registers an activity with the Cmd theme that reuses BaseDocumentViewerActivity unchanged, bound
 * to DocMpDcFINViewModel.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.DocumentViewer;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.Activities.DocumentViewer.Mp
{
    [Activity(Label = "DocMpDcFINActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class DocMpDcFINActivity : BaseDocumentViewerActivity<DocMpDcFINViewModel>
    {
    }
}
