/*
 * Lets created-type QR code screens reuse the shared QR code activity: once the base has found and
 * set up its views, this class shows both the check view and the PIN change button.
 */
using MelraTia.Droid.Activities.TorvaBex.Base;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.Base;

namespace MelraTia.Droid.Activities.TorvaBex.QrCode.Base
{
    public class CatBaseQrCodeCreatedActivity<T> : CatBaseQrCodeActivity<T> where T : CatBaseQrCodeCreatedViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            QrCodeCheck.Visibility = Android.Views.ViewStates.Visible;
            QrCodePinChangeButton.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
