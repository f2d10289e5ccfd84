/*
 * Ties the shared define-PIN fragment to the TeensList QrCodeCreated set-PIN view model, adding
 * nothing else.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    public class CatTlQrCCreatedPinChangeDefinePinFragment: CatBasePinChangeDefinePinFragment<CatTlQrCCreatedPinChangeSetPinViewModel>
    {
    }
}
