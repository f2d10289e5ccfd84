/*
 * Handles the two buttons on the card-operations subscription-management different-PIN error
 * screen. Each button logs its press, then logs a move to the set-PIN screen under the SmPinError
 * context. It then returns to the previous page of the full-screen PIN-change process.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    public class CatCoSubscriptionManagementPinChangeDifferentPinErrorViewModel : CatBasePinChangeDifferentPinErrorViewModel
    {
        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError, Utils.InteractionType.Button, Utils.InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, Utils.ScreenName.SetPin);
            NavigationService.GoToCatCoSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }

        /// <summary>
        /// Differs from Close only in logging TryAgain instead of Close. The navigation call and
        /// its target page are the same.
        /// </summary>
        public override void TryAgain()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError, Utils.InteractionType.Button, Utils.InteractionNames.TryAgain);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, Utils.ScreenName.SetPin);
            NavigationService.GoToCatCoSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }
        
    }
}
