/*
 * Binds the base documentation fragment to CatCoSubscriptionDocumentationViewModel. After the base
 * OnCreate, it replaces the inherited Act with the host cast to CatCoSubscriptionProcessActivity,
 * which is null under any other host.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionDocumentationFragment : CatBaseSubscriptionDocumentationFragment<CatCoSubscriptionDocumentationViewModel>
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Act = this.Activity as CatCoSubscriptionProcessActivity;
        }
    }
}
