/*
 * Ties the shared subscription permissions fragment to the CardOperations permissions view model,
 * adding nothing else.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatCoSubscriptionPermissionsFragment : CatBaseSubscriptionPermissionsFragment<CatCoSubscriptionPermissionsViewModel>
    {
    }
}
