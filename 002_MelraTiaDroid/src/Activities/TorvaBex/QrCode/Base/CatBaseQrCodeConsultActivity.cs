/*
 * Lets consult-type QR code screens reuse the shared QR code activity: once the base has found and
 * set up its views, this class hides the check view and shows the PIN change button.
 */
using MelraTia.Droid.Activities.TorvaBex.Base;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.Base;

namespace MelraTia.Droid.Activities.TorvaBex.QrCode.Base
{
    public class CatBaseQrCodeConsultActivity<T> : CatBaseQrCodeActivity<T> where T : CatBaseQrCodeConsultViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            QrCodeCheck.Visibility = Android.Views.ViewStates.Gone;
            QrCodePinChangeButton.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
