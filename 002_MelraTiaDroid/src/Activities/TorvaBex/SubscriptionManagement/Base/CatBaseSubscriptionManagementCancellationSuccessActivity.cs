/*
 * Binds the generic success screen to the subscription-cancellation success view model type
 * without adding behaviour.
 */
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.Base
{
    public class CatBaseSubscriptionManagementCancellationSuccessActivity<T> : CatBaseSuccessActivity<T> where T : CatBaseSubscriptionManagementCancellationSuccessViewModel, new()
    {
    }
}
