/*
 * Registers a no-action-bar screen for the QR-code-consult flow; the password-error base supplies
 * every behaviour, and the generic argument picks the view model it binds to.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    [Activity(Label = "CatTlQrCConsultPinChangePasswordErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCConsultPinChangePasswordErrorActivity : CatBasePinChangePasswordErrorActivity<CatTlQrCConsultPinChangePasswordErrorViewModel>
    {
    }
}
