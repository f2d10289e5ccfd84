/*
 * Runs the PIN change steps for a created QR code inside one activity, one fragment per step:
 * define the PIN, confirm it, then the password step. Each SetCurrentItem call replaces the
 * container's fragment with a fresh instance and records it in the shared fragment field.
 */
using System;
using Android.App;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.QrCodeConsult;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.QrCodeCreated;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    [Activity(Label = "CatCoQrCCreatedPinChangeProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCCreatedPinChangeProcessActivity : CatBasePinChangeProcessActivity<CatCoQrCCreatedPinChangeProcessViewModel>, IShowKeyboardActivity
    {
        protected override void SetCurrentItem(CatChangePinProgress index, bool animated)
        {
            // RunOnUiThread keeps the transaction on the main thread, whatever thread asked for
            // the step.
            RunOnUiThread(() =>
            {
                var fragmentId = _fragmentContainerId;
                var ft = SupportFragmentManager.BeginTransaction();
                switch (index)
                {
                    case CatChangePinProgress.PinDefinition:
                        _fragment = new CatCoQrCCreatedPinChangeDefinePinFragment();
                        break;
                    case CatChangePinProgress.PinConfirmation:
                        _fragment = new CatCoQrCCreatedPinChangeConfirmPinFragment();
                        break;
                    case CatChangePinProgress.Okta:
                        _fragment = new CatCoQrCCreatedPinChangePasswordFragment();
                        break;
                    // Unknown steps return before the transaction is configured or committed, so
                    // the screen keeps its fragment.
                    default:
                        return;
                }

                ft.SetCustomAnimations(Resource.Animation.animation_enter_fragment, Resource.Animation.animation_leave_fragment,
                                       Resource.Animation.animation_enter_fragment_pop, Resource.Animation.animation_leave_fragment_pop);

                // Example: after a back navigation sets the flag, the next replace plays
                // enter_fragment_pop and leave_fragment_pop. The flag then resets, so later steps
                // play the forward pair.
                if (_isNavigatingBack)
                {
                    ft.SetCustomAnimations(Resource.Animation.animation_enter_fragment_pop, Resource.Animation.animation_leave_fragment_pop);
                    _isNavigatingBack = false;
                }

                // Replace removes whatever fragment the container held; no back-stack entry is
                // added.
                ft.Replace(fragmentId, _fragment);
                ft.Commit();
            });
        }
    }
}
