/*
 * CardOperations version of the teen phone step. In OnCreate it stores the host as _act. The
 * as-cast leaves _act null if the host is another activity type.
 */
using Android.OS;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatCoSubscriptionTeenPhoneFragment : CatBaseSubscriptionTeenPhoneFragment<CatCoSubscriptionTeenPhoneViewModel>
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _act = Activity as CatCoSubscriptionProcessActivity;
        }
    }
}
