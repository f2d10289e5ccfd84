/*
 * Registers a no-action-bar QR code created screen for card operations; the created base supplies
 * the behaviour and the visibility of its views.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.QrCode.Base;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.CardOperations;

namespace MelraTia.Droid.Activities.TorvaBex.QrCode.CardOperations
{
    [Activity(Label = "CatCoQrCodeCreatedActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoQrCodeCreatedActivity : CatBaseQrCodeCreatedActivity<CatCoQrCodeCreatedViewModel>
    {
    }
}
