/*
 * Binds the shared email-code fragment to CatCoSubscriptionEmailCodeViewModel, adding no behaviour
 * of its own.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionEmailCodeFragment : CatBaseSubscriptionEmailCodeFragment<CatCoSubscriptionEmailCodeViewModel>
    {
    }
}
