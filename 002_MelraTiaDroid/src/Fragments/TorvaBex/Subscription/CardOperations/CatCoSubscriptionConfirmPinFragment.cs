/*
 * Binds the shared confirm-PIN fragment to CatCoSubscriptionConfirmPinViewModel without adding any
 * behaviour of its own.
 */
using Android.OS;
using Android.Views;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionConfirmPinFragment : CatBaseSubscriptionConfirmPinFragment<CatCoSubscriptionConfirmPinViewModel>
    {
    }
}
