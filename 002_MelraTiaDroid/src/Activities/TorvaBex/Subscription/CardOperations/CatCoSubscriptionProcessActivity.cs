/*
 * Runs the card-operations subscription steps inside one fragment container. Each requested step
 * maps to a new fragment from the card-operations set, which replaces the container's content on
 * the UI thread. Slide animations reverse direction on back navigation.
 */
using Android.App;
using Android.Content;
using Android.Views;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.CardOperations;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Helpers;
using Android.Net;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Subscription.Base;
using Android.Support.V4.App;
using Android.OS;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionProcessActivity : CatBaseSubscriptionProcessActivity<CatCoSubscriptionProcessViewModel>, IShowKeyboardActivity
    {
        /// <summary>
        /// Each call builds a fresh fragment and stores it in _fragment; the animated flag does not
        /// change what is shown here.
        /// </summary>
        protected override void SetCurrentItem(CatSubscriptionProgress index, bool animated)
        {
            // The transaction runs on the UI thread, so a step can be requested from any thread.
            RunOnUiThread(() =>
            {
                int containerId = _fragmentContainerId;
                Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();

                switch (index)
                {
                    case CatSubscriptionProgress.Start:
                        _fragment = new CatCoSubscriptionTeenDataFragment();
                        break;
                    case CatSubscriptionProgress.Phone:
                        _fragment = new CatCoSubscriptionTeenPhoneFragment();
                        break;
                    case CatSubscriptionProgress.Sms:
                        _fragment = new CatCoSubscriptionSmsCodeFragment();
                        break;
                    case CatSubscriptionProgress.PinCode:
                        _fragment = new CatCoSubscriptionSetPinFragment();
                        break;
                    case CatSubscriptionProgress.ConfirmPinCode:
                        _fragment = new CatCoSubscriptionConfirmPinFragment();
                        break;
                    case CatSubscriptionProgress.Email:
                        _fragment = new CatCoSubscriptionTeenEmailFragment();
                        break;
                    case CatSubscriptionProgress.EmailCode:
                        _fragment = new CatCoSubscriptionEmailCodeFragment();
                        break;
                    case CatSubscriptionProgress.Documentation:
                        _fragment = new CatCoSubscriptionDocumentationFragment();
                        break;
                    case CatSubscriptionProgress.Permissions:
                        _fragment = new CatCoSubscriptionPermissionsFragment();
                        break;
                    default:
                        // A step with no fragment returns before committing, leaving the current
                        // fragment on screen and _isNavigatingBack unchanged.
                        return;
                }

                // Forward moves use slide_in_left to enter and slide_out_left to exit; the
                // four-argument form also sets the pop animations.
                transaction.SetCustomAnimations(Resource.Animation.slide_in_left, Resource.Animation.slide_out_left, Resource.Animation.slide_out_right, Resource.Animation.slide_in_right);

                // A back move replaces the enter and exit animations with the right-hand slides.
                // The flag is then cleared so the next step animates forward again.
                if (_isNavigatingBack)
                {
                    transaction.SetCustomAnimations(Resource.Animation.slide_out_right, Resource.Animation.slide_in_right);
                    _isNavigatingBack = false;
                }

                // Replace swaps out whatever fragment the container holds; Commit schedules the
                // change rather than running it at once.
                transaction.Replace(containerId, _fragment);
                transaction.Commit();
            });
        }
    }
}
