/*
 * Registers a no-action-bar success screen for the QR-code-created PIN change, with all behaviour
 * inherited from the success base and typed to its view model.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    [Activity(Label = "CatTlQrCCreatedPinChangeSuccessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCCreatedPinChangeSuccessActivity : CatBasePinChangeSuccessActivity<CatTlQrCCreatedPinChangeSuccessViewModel>
    {
    }
}
