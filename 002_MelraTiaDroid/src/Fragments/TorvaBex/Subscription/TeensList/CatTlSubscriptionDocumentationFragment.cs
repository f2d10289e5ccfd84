/*
 * Binds the base documentation fragment to CatTlSubscriptionDocumentationViewModel. After the base
 * OnCreate, it replaces the inherited Act with the host cast to CatTlSubscriptionProcessActivity,
 * which is null under any other host.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionDocumentationFragment : CatBaseSubscriptionDocumentationFragment<CatTlSubscriptionDocumentationViewModel>
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Act = this.Activity as CatTlSubscriptionProcessActivity;
        }
    }
}
