/*
 * Different-PIN error screen for the created QR code PIN change flow, using the
 * CatThemeNoActionBar theme; it only supplies its view model type to the base.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    [Activity(Label = "CatCoQrCCreatedPinChangeDifferentPinErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCCreatedPinChangeDifferentPinErrorActivity : CatBasePinChangeDifferentPinErrorActivity<CatCoQrCCreatedPinChangeDifferentPinErrorViewModel>
    {
    }
}
