/*
 * Card-operations permissions screen, whose forward hook opens the card-operations created QR code
 * screen.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionPermissionsViewModel : CatBaseSubscriptionPermissionsViewModel
    {
        protected override void GoToCreatedQRCode() => NavigationService.GoToCatCoCreatedQRCode();
    }
}
