/*
 * Ties the shared confirm-PIN fragment to the CardOperations SubscriptionManagement confirm view
 * model, adding no behaviour of its own.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    public class CatCoSubscriptionManagementPinChangeConfirmPinFragment: CatBasePinChangeConfirmPinFragment<CatCoSubscriptionManagementPinChangeConfirmPinViewModel>
    {
    }
}
