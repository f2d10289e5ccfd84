/*
 * Binds the shared SMS-code fragment to CatCoSubscriptionSmsCodeViewModel, with no members or
 * behaviour added on top of it.
 */
using Android.OS;
using Android.Util;
using Android.Views;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionSmsCodeFragment : CatBaseSubscriptionSmsCodeFragment<CatCoSubscriptionSmsCodeViewModel>
    {
    }
}
