/*
 * Password error screen for the created QR code PIN change flow, using the CatThemeNoActionBar
 * theme; it only supplies its view model to the password-error base.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    [Activity(Label = "CatCoQrCCreatedPinChangePasswordErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCCreatedPinChangePasswordErrorActivity : CatBasePinChangePasswordErrorActivity<CatCoQrCCreatedPinChangePasswordErrorViewModel>
    {
    }
}
