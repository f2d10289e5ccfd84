/*
 * Password error screen for the QR code consult PIN change flow, using the CatThemeNoActionBar
 * theme; it only supplies the view model type to the password-error base.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    [Activity(Label = "CatCoQrCConsultPinChangePasswordErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCConsultPinChangePasswordErrorActivity : CatBasePinChangePasswordErrorActivity<CatCoQrCConsultPinChangePasswordErrorViewModel>
    {
    }
}
