/*
 * Success screen for a sent subscription e-mail that adds nothing to the base success activity; it
 * only narrows the view model to the e-mail-sent success type.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex
{
    public class CatBaseSubscriptionEmailSentSuccessActivity<T> : CatBaseSuccessActivity<T>
        where T : CatBaseSubscriptionEmailSentSuccessViewModel, new()
    {
    }
}
