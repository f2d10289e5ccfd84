/*
 * Drives the QR-code-created PIN change one step at a time: the inherited process base calls
 * SetCurrentItem with a CatChangePinProgress value, and this class puts the matching define,
 * confirm or password fragment into the shared container. The slide direction depends on the
 * inherited _isNavigatingBack flag, which is reset once it has been used.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.TeensList.QrCodeCreated;
using MelraTia.Core.Enum;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    [Activity(Label = "CatTlQrCCreatedPinChangeProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlQrCCreatedPinChangeProcessActivity : CatBasePinChangeProcessActivity<CatTlQrCodeCreatedPinChangeProcessViewModel>, IShowKeyboardActivity
    {
        protected override void SetCurrentItem(CatChangePinProgress index, bool animated)
        {
            // Fragment transactions have to run on the UI thread, so the work is posted there no
            // matter which thread calls SetCurrentItem.
            RunOnUiThread(() =>
            {
                var transaction = SupportFragmentManager.BeginTransaction();

                switch (index)
                {
                    case CatChangePinProgress.DefinePin:
                        _fragment = new CatTlQrCCreatedPinChangeDefinePinFragment();
                        break;
                    case CatChangePinProgress.ConfirmPin:
                        _fragment = new CatTlQrCCreatedPinChangeConfirmPinFragment();
                        break;
                    case CatChangePinProgress.Password:
                        _fragment = new CatTlQrCCreatedPinChangePasswordFragment();
                        break;
                    default:
                        // An unknown step returns before Commit, so the screen keeps its current
                        // fragment.
                        return;
                }

                transaction.SetCustomAnimations(Resource.Animation.cat_y_i_animation_slide_in_right, Resource.Animation.cat_y_i_animation_slide_out_right, Resource.Animation.cat_y_animation_slide_in_left, Resource.Animation.cat_y_animation_slide_out_left);

                // When going back, the two-argument call replaces the forward enter and exit
                // slides with the left-hand ones; resetting the flag limits this to one
                // transition.
                if (_isNavigatingBack)
                {
                    transaction.SetCustomAnimations(Resource.Animation.cat_y_animation_slide_in_left, Resource.Animation.cat_y_animation_slide_out_left);
                    _isNavigatingBack = false;
                }

                // Replace drops the fragment currently in the container instead of stacking the
                // new one, and nothing is added to the back stack.
                transaction.Replace(_fragmentContainerId, _fragment);
                transaction.Commit();
            });
        }
    }
}
