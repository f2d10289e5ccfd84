/*
 * Ties the shared define-PIN fragment to the TeensList QrCodeConsult set-PIN view model, adding
 * nothing else.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    public class CatTlQrCConsultPinChangeDefinePinFragment: CatBasePinChangeDefinePinFragment<CatTlQrCConsultPinChangeSetPinViewModel>
    {
    }
}
