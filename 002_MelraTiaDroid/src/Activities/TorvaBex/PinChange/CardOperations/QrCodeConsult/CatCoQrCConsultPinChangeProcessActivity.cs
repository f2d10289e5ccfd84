/*
 * Hosts the QR code consult PIN change steps in one activity by swapping in a fragment per step:
 * PIN definition, PIN confirmation and the password step. SetCurrentItem builds a replace
 * transaction on the UI thread and picks forward or reverse animations from the shared
 * back-navigation flag. It also stores the new fragment in the shared field.
 */
using System;
using Android.App;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult;
using MelraTia.Droid.Fragments.TorvaBex.PinChange.CardOperations.QrCodeConsult;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    [Activity(Label = "CatCoQrCConsultPinChangeProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCConsultPinChangeProcessActivity : CatBasePinChangeProcessActivity<CatCoQrCConsultPinChangeProcessViewModel>, IShowKeyboardActivity
    {
        protected override void SetCurrentItem(CatChangePinProgress index, bool animated)
        {
            // Fragment transactions are built and committed on the UI thread, so callers on other
            // threads can drive the steps.
            RunOnUiThread(() =>
            {
                var fragmentId = _fragmentContainerId;
                var ft = SupportFragmentManager.BeginTransaction();
                switch (index)
                {
                    case CatChangePinProgress.PinDefinition:
                        _fragment = new CatCoQrCConsultPinChangeDefinePinFragment();
                        break;
                    case CatChangePinProgress.PinConfirmation:
                        _fragment = new CatCoQrCConsultPinChangeConfirmPinFragment();
                        break;
                    case CatChangePinProgress.Okta:
                        _fragment = new CatCoQrCConsultPinChangePasswordFragment();
                        break;
                    // Any other step leaves the current fragment in place and commits nothing.
                    default:
                        return;
                }

                // Forward moves get the enter and leave animations plus their pop variants. When
                // navigating back, the two-argument overload replaces them with the pop animations
                // as enter and exit, and the flag is cleared so the next step animates forward
                // again.
                ft.SetCustomAnimations(Resource.Animation.animation_enter_fragment, Resource.Animation.animation_leave_fragment,
                                       Resource.Animation.animation_enter_fragment_pop, Resource.Animation.animation_leave_fragment_pop);

                if (_isNavigatingBack)
                {
                    ft.SetCustomAnimations(Resource.Animation.animation_enter_fragment_pop, Resource.Animation.animation_leave_fragment_pop);
                    _isNavigatingBack = false;
                }

                ft.Replace(fragmentId, _fragment);
                ft.Commit();
            });
        }
    }
}
