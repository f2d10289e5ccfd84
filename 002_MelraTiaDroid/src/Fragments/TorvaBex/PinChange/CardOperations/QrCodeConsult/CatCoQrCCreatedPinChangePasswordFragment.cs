/*
 * Ties the shared password fragment to the CardOperations QrCodeCreated password view model and
 * adds no behaviour of its own.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCCreatedPinChangePasswordFragment: CatBasePinChangePasswordFragment<CatCoQrCCreatedPinChangePasswordViewModel>
    {
    }
}
