/*
 * Binds the base teen-email fragment to CatCoSubscriptionTeenEmailViewModel. After the base
 * OnCreate, it resets the inherited Act to the host cast to CatCoSubscriptionProcessActivity,
 * which is null under any other host.
 */
using Android.OS;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionTeenEmailFragment : CatBaseSubscriptionTeenEmailFragment<CatCoSubscriptionTeenEmailViewModel>
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Act = this.Activity as CatCoSubscriptionProcessActivity;
        }
    }
}
