/*
 * Binds the generic success screen to the SMS-sent success view model type and adds no behaviour
 * of its own.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionSmsSentSuccessActivity<T> : CatBaseSuccessActivity<T> where T : CatBaseSubscriptionSmsSentSuccessViewModel, new()
    {
        
    }
}
