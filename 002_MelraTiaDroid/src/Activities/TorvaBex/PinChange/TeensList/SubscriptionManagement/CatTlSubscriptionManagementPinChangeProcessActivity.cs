/*
 * Drives the teens-list subscription-management PIN change one step at a time: the inherited
 * process base calls SetCurrentItem with a CatChangePinProgress value, and this class swaps in the
 * define, confirm or password fragment for that step. The inherited _isNavigatingBack flag decides
 * whether the move slides backward, and it is cleared after one transition so later steps slide
 * forward.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement;
using System;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.TeensList.SubscriptionManagement;
using MelraTia.Core.Enum;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    [Activity(Label = "CatTlSubscriptionManagementPinChangeProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionManagementPinChangeProcessActivity : CatBasePinChangeProcessActivity<CatTlSubscriptionManagementPinChangeProcessViewModel>, IShowKeyboardActivity
    {
        protected override void SetCurrentItem(CatChangePinProgress index, bool animated)
        {
            // Fragment transactions have to run on the UI thread, so the swap is posted there and
            // SetCurrentItem can be called from any thread.
            RunOnUiThread(() =>
            {
                var transaction = SupportFragmentManager.BeginTransaction();

                switch (index)
                {
                    case CatChangePinProgress.DefinePin:
                        _fragment = new CatTlSubscriptionManagementPinChangeDefinePinFragment();
                        break;
                    case CatChangePinProgress.ConfirmPin:
                        _fragment = new CatTlSubscriptionManagementPinChangeConfirmPinFragment();
                        break;
                    case CatChangePinProgress.Password:
                        _fragment = new CatTlSubscriptionManagementPinChangePasswordFragment();
                        break;
                    default:
                        // A step with no matching fragment returns before Commit, so the begun
                        // transaction has no effect and the current fragment stays.
                        return;
                }

                // The four arguments are the enter, exit, pop-enter and pop-exit animations of a
                // forward step.
                transaction.SetCustomAnimations(Resource.Animation.cat_y_i_animation_slide_in_right, Resource.Animation.cat_y_i_animation_slide_out_right, Resource.Animation.cat_y_animation_slide_in_left, Resource.Animation.cat_y_animation_slide_out_left);

                if (_isNavigatingBack)
                {
                    // On a backward step only the enter and exit slides are replaced with the
                    // left-hand ones.
                    transaction.SetCustomAnimations(Resource.Animation.cat_y_animation_slide_in_left, Resource.Animation.cat_y_animation_slide_out_left);
                    _isNavigatingBack = false;
                }

                // Replace removes the fragment already in the container rather than adding on top
                // of it, and the transaction is not added to the back stack.
                transaction.Replace(_fragmentContainerId, _fragment);
                transaction.Commit();
            });
        }
    }
}
