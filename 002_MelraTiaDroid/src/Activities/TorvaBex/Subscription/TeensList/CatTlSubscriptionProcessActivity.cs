/*
 * Drives the teens-list subscription steps in a single fragment container. SetCurrentItem maps the
 * requested step to a new teens-list fragment and swaps it in on the UI thread. The fragment
 * slides left going forward and right when navigating back.
 */
using Android.App;
using Android.Content;
using Android.Views;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.TeensList;
using Android.OS;
using Android.Support.V4.App;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList
{
    [Activity(Label = "CatTlSubscriptionProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionProcessActivity : CatBaseSubscriptionProcessActivity<CatTlSubscriptionProcessViewModel>, IShowKeyboardActivity
    {
        /// <summary>
        /// A new fragment instance is created on every call and kept in _fragment; the animated
        /// argument plays no part in the choice.
        /// </summary>
        protected override void SetCurrentItem(CatSubscriptionProgress index, bool animated)
        {
            // Posting to the UI thread lets the step change be requested from a background thread.
            RunOnUiThread(() =>
            {
                int containerId = _fragmentContainerId;
                Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();

                switch (index)
                {
                    case CatSubscriptionProgress.Start:
                        _fragment = new CatTlSubscriptionTeenDataFragment();
                        break;
                    case CatSubscriptionProgress.Phone:
                        _fragment = new CatTlSubscriptionTeenPhoneFragment();
                        break;
                    case CatSubscriptionProgress.Sms:
                        _fragment = new CatTlSubscriptionSmsCodeFragment();
                        break;
                    case CatSubscriptionProgress.PinCode:
                        _fragment = new CatTlSubscriptionSetPinFragment();
                        break;
                    case CatSubscriptionProgress.ConfirmPinCode:
                        _fragment = new CatTlSubscriptionConfirmPinFragment();
                        break;
                    case CatSubscriptionProgress.Email:
                        _fragment = new CatTlSubscriptionTeenEmailFragment();
                        break;
                    case CatSubscriptionProgress.EmailCode:
                        _fragment = new CatTlSubscriptionEmailCodeFragment();
                        break;
                    case CatSubscriptionProgress.Documentation:
                        _fragment = new CatTlSubscriptionDocumentationFragment();
                        break;
                    case CatSubscriptionProgress.Permissions:
                        _fragment = new CatTlSubscriptionPermissionsFragment();
                        break;
                    default:
                        // Unmapped steps return before the transaction is committed, so the screen
                        // and the back flag stay as they were.
                        return;
                }

                // Default forward animations slide the new fragment in and the old one out; the
                // pop animations take the right-hand pair.
                transaction.SetCustomAnimations(Resource.Animation.slide_in_left, Resource.Animation.slide_out_left, Resource.Animation.slide_out_right, Resource.Animation.slide_in_right);

                // On a back move the two-argument call overrides enter and exit with the
                // right-hand slides. The flag is then reset after this single use.
                if (_isNavigatingBack)
                {
                    transaction.SetCustomAnimations(Resource.Animation.slide_out_right, Resource.Animation.slide_in_right);
                    _isNavigatingBack = false;
                }

                // Replace removes the container's current fragment and adds the new one; Commit
                // queues the transaction to run later.
                transaction.Replace(containerId, _fragment);
                transaction.Commit();
            });
        }
    }
}
