/*
 * Binds the base teen-phone fragment to CatTlSubscriptionTeenPhoneViewModel. Once the base
 * OnCreate has run, it overwrites the inherited _act field with the host cast to
 * CatTlSubscriptionProcessActivity, giving null under any other host activity.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionTeenPhoneFragment : CatBaseSubscriptionTeenPhoneFragment<CatTlSubscriptionTeenPhoneViewModel>
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = this.Activity as CatTlSubscriptionProcessActivity;
        }
    }
}
