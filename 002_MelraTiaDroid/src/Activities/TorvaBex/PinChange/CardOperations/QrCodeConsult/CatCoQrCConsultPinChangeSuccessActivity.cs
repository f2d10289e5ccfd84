/*
 * Success screen for the QR code consult PIN change flow, using the CatThemeNoActionBar theme; it
 * only supplies its view model to the PIN-change success base.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    [Activity(Label = "CatCoQrCConsultPinChangeSuccessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCConsultPinChangeSuccessActivity : CatBasePinChangeSuccessActivity<CatCoQrCConsultPinChangeSuccessViewModel>
    {
    }
}
