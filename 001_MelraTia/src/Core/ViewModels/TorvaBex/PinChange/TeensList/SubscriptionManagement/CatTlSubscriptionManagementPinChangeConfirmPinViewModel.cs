/*
 * Confirm-PIN step of the teen PIN change reached from subscription management; it adds no logic
 * of its own and only points the base class's error and continue hooks at this flow's
 * different-PIN error page and next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangeConfirmPinViewModel : CatBasePinChangeConfirmPinViewModel
    {
        #region OverrideMethods
        protected override void GoToCatPinErrorScreen()
            => NavigationService.GoToCatTlSubscriptionManagementPinChangeDifferentPinError();

        protected override void GoToCatPasswordScreen()
            => NavigationService.GoToCatTlSubscriptionManagementPinChangeNextPage();
        #endregion

        public CatTlSubscriptionManagementPinChangeConfirmPinViewModel()
        {
        }
    }
}
