/*
 * Drives PIN change from subscription management as steps in a single activity, each step a new
 * fragment in the shared container: PIN definition, PIN confirmation and the password step.
 * SetCurrentItem maps the step to its fragment, sets animations by direction and commits a replace
 * on the UI thread.
 */
using System;
using Android.App;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.SubscriptionManagement;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    [Activity(Label = "CatCoSubscriptionManagementPinChangeProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionManagementPinChangeProcessActivity : CatBasePinChangeProcessActivity<CatCoSubscriptionManagementPinChangeProcessViewModel>, IShowKeyboardActivity
    {
        protected override void SetCurrentItem(CatChangePinProgress index, bool animated)
        {
            RunOnUiThread(() =>
            {
                var fragmentId = _fragmentContainerId;
                var ft = SupportFragmentManager.BeginTransaction();
                // Only the three listed steps produce a fragment; any other value returns and the
                // container keeps its current fragment.
                switch (index)
                {
                    case CatChangePinProgress.PinDefinition:
                        _fragment = new CatCoSubscriptionManagementPinChangeDefinePinFragment();
                        break;
                    case CatChangePinProgress.PinConfirmation:
                        _fragment = new CatCoSubscriptionManagementPinChangeConfirmPinFragment();
                        break;
                    case CatChangePinProgress.Okta:
                        _fragment = new CatCoSubscriptionManagementPinChangePasswordFragment();
                        break;
                    default:
                        return;
                }

                // The four-argument call gives forward enter and exit plus pop animations. The
                // back branch overwrites enter and exit with the pop pair so a back step plays in
                // reverse, then clears the flag.
                ft.SetCustomAnimations(Resource.Animation.animation_enter_fragment, Resource.Animation.animation_leave_fragment,
                                       Resource.Animation.animation_enter_fragment_pop, Resource.Animation.animation_leave_fragment_pop);

                if (_isNavigatingBack)
                {
                    ft.SetCustomAnimations(Resource.Animation.animation_enter_fragment_pop, Resource.Animation.animation_leave_fragment_pop);
                    _isNavigatingBack = false;
                }

                // Replace swaps out the container's current fragment without adding a back-stack
                // entry.
                ft.Replace(fragmentId, _fragment);
                ft.Commit();
            });
        }
    }
}
