/*
 * Binds the base teen-email fragment to CatTlSubscriptionTeenEmailViewModel. After the base
 * OnCreate has run, it resets the inherited Act to the host cast to
 * CatTlSubscriptionProcessActivity, which is null under any other host.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionTeenEmailFragment : CatBaseSubscriptionTeenEmailFragment<CatTlSubscriptionTeenEmailViewModel>
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Act = this.Activity as CatTlSubscriptionProcessActivity;
        }
    }
}
