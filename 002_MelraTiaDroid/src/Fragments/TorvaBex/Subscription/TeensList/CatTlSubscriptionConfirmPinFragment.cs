/*
 * Binds the shared confirm-PIN fragment to CatTlSubscriptionConfirmPinViewModel without adding any
 * behaviour of its own.
 */
using Android.OS;
using Android.Views;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionConfirmPinFragment : CatBaseSubscriptionConfirmPinFragment<CatTlSubscriptionConfirmPinViewModel>
    {
    }
}
