/*
 * Different-PIN error screen for the QR code consult PIN change flow, using the
 * CatThemeNoActionBar theme; behaviour comes from its generic base.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    [Activity(Label = "CatCoQrCConsultPinChangeDifferentPinErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCConsultPinChangeDifferentPinErrorActivity : CatBasePinChangeDifferentPinErrorActivity<CatCoQrCConsultPinChangeDifferentPinErrorViewModel>
    {
    }
}
