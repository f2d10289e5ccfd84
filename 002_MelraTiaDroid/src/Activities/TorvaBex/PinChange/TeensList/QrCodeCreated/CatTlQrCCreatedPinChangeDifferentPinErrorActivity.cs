/*
 * Registers a no-action-bar screen for the QR-code-created flow that takes all its behaviour from
 * the different-PIN error base, bound to its own view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    [Activity(Label = "CatTlQrCCreatedPinChangeDifferentPinErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCCreatedPinChangeDifferentPinErrorActivity : CatBasePinChangeDifferentPinErrorActivity<CatTlQrCCreatedPinChangeDifferentPinErrorViewModel>
    {
    }
}
