/*
 * Overrides the two navigation hooks of the shared PIN-confirmation base class. In the
 * card-operations subscription-management flow, they point to the different-PIN error page and to
 * the next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    public class CatCoSubscriptionManagementPinChangeConfirmPinViewModel : CatBasePinChangeConfirmPinViewModel
    {
        protected override void GoToCatPinErrorScreen() => NavigationService.GoToCatCoSubscriptionManagementPinChangeDifferentPinError();
        
        protected override void GoToCatPasswordScreen() => NavigationService.GoToCatCoSubscriptionManagementPinChangeNextPage();
    }
}
