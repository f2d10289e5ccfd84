/*
 * Ties the shared define-PIN fragment to the TeensList SubscriptionManagement set-PIN view model,
 * adding no behaviour.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangeDefinePinFragment: CatBasePinChangeDefinePinFragment<CatTlSubscriptionManagementPinChangeSetPinViewModel>
    {
    }
}
