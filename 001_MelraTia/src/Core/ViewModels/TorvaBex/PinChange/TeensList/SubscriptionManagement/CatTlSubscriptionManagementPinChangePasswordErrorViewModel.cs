/*
 * Error screen for a failed password or code step in the subscription management PIN change flow.
 * Close and TryAgain each log an interaction and a navigation to SmPassword under SmPasswordError,
 * then go back to the previous page of the full-screen process.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangePasswordErrorViewModel : CatBasePinChangePasswordErrorViewModel
    {
        public override void Close()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError,
                 InteractionType.Button, InteractionNames.Close);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, 
                ScreenName.SmPassword);

            NavigationService.GoToCatTlSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }

        /// <summary>
        /// Navigates exactly like Close; in analytics this button differs only by logging the
        /// ResendCode interaction name.
        /// </summary>
        public override void TryAgain()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError,
                 InteractionType.Button, InteractionNames.ResendCode);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, 
                ScreenName.SmPassword);

            NavigationService.GoToCatTlSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
