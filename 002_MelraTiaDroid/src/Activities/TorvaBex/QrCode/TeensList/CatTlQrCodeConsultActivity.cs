/*
 * Registers a no-action-bar QR code consult screen for the teens list; the consult base supplies
 * the behaviour and the visibility of its views.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.QrCode.Base;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.TeensList;

namespace MelraTia.Droid.Activities.TorvaBex.QrCode.TeensList
{
    [Activity(Label = "CatTlQrCodeConsultActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCodeConsultActivity : CatBaseQrCodeConsultActivity<CatTlQrCodeConsultViewModel>
    {
    }
}
