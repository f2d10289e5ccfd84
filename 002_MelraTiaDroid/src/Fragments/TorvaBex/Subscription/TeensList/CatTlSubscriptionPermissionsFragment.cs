/*
 * Binds the shared permissions fragment to CatTlSubscriptionPermissionsViewModel, adding no
 * behaviour.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionPermissionsFragment : CatBaseSubscriptionPermissionsFragment<CatTlSubscriptionPermissionsViewModel>
    {
    }
}
