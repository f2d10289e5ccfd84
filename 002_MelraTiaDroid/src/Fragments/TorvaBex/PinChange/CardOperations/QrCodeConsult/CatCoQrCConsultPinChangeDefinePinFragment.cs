/*
 * Ties the shared define-PIN fragment to the CardOperations QrCodeConsult set-PIN view model and
 * adds no behaviour.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangeDefinePinFragment: CatBasePinChangeDefinePinFragment<CatCoQrCConsultPinChangeSetPinViewModel>
    {
    }
}
