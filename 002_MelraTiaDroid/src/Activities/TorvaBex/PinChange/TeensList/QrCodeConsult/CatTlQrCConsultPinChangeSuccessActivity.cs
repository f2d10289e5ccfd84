/*
 * Registers a no-action-bar success screen for the QR-code-consult PIN change, with all behaviour
 * inherited from the success base and typed to its view model.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    [Activity(Label = "CatTlQrCConsultPinChangeSuccessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCConsultPinChangeSuccessActivity : CatBasePinChangeSuccessActivity<CatTlQrCConsultPinChangeSuccessViewModel>
    {
    }
}
