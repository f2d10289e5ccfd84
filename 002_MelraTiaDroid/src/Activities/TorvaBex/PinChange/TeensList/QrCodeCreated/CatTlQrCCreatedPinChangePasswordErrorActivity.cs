/*
 * Registers a no-action-bar screen for the QR-code-created flow; the password-error base supplies
 * every behaviour, and the generic argument picks the view model it binds to.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    [Activity(Label = "CatTlQrCCreatedPinChangePasswordErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCCreatedPinChangePasswordErrorActivity : CatBasePinChangePasswordErrorActivity<CatTlQrCCreatedPinChangePasswordErrorViewModel>
    {
    }
}
