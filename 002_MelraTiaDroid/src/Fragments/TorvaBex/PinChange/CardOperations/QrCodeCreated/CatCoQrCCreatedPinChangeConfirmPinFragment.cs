/*
 * Ties the shared confirm-PIN fragment to the CardOperations QrCodeCreated confirm view model and
 * adds no behaviour.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    public class CatCoQrCCreatedPinChangeConfirmPinFragment: CatBasePinChangeConfirmPinFragment<CatCoQrCCreatedPinChangeConfirmPinViewModel>
    {
    }
}
