/*
 * Registers a no-action-bar screen for the QR-code-consult flow that takes all its behaviour from
 * the different-PIN error base, bound to its own view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    [Activity(Label = "CatTlQrCConsultPinChangeDifferentPinErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCConsultPinChangeDifferentPinErrorActivity : CatBasePinChangeDifferentPinErrorActivity<CatTlQrCConsultPinChangeDifferentPinErrorViewModel>
    {
    }
}
