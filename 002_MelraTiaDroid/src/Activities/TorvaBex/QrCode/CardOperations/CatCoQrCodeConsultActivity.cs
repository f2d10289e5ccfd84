/*
 * Registers a no-action-bar QR code consult screen for card operations; the consult base supplies
 * the behaviour and the visibility of its views.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.QrCode.Base;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.CardOperations;

namespace MelraTia.Droid.Activities.TorvaBex.QrCode.CardOperations
{
    [Activity(Label = "CatCoQrCodeConsultActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCodeConsultActivity : CatBaseQrCodeConsultActivity<CatCoQrCodeConsultViewModel>
    {
    }
}
