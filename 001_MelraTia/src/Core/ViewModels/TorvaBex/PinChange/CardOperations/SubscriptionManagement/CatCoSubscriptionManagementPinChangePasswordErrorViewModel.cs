/*
 * Handles the two buttons on the card-operations subscription-management password error screen.
 * Each button logs its press and a move to the SmPassword screen under the SmPasswordError
 * context. It then returns to the previous page of the full-screen PIN-change process.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    public class CatCoSubscriptionManagementPinChangePasswordErrorViewModel : CatBasePinChangePasswordErrorViewModel
    {
        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError, Utils.InteractionType.Button, Utils.InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, Utils.ScreenName.SmPassword);
            NavigationService.GoToCatCoSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }

        /// <summary>
        /// The press is logged as ResendCode. Apart from that interaction name, this records and
        /// navigates exactly as Close does.
        /// </summary>
        public override void TryAgain()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError, Utils.InteractionType.Button, Utils.InteractionNames.ResendCode);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, Utils.ScreenName.SmPassword);
            NavigationService.GoToCatCoSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
