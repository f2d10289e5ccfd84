/*
 * Error screen for a confirmed PIN that differs, in the subscription management PIN change flow.
 * Both buttons log a button interaction and a navigation to SetPin under the SmPinError context,
 * then return to the previous page of the full-screen PIN process.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangeDifferentPinErrorViewModel : CatBasePinChangeDifferentPinErrorViewModel
    {
        public override void Close()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError,
                 InteractionType.Button, InteractionNames.Close);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, 
                ScreenName.SetPin);

            NavigationService.GoToCatTlSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }

        /// <summary>
        /// Ends in the same place as Close; only the logged interaction name differs, which is what
        /// lets analytics tell the two buttons apart.
        /// </summary>
        public override void TryAgain()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError,
                 InteractionType.Button, InteractionNames.TryAgain);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, 
                ScreenName.SetPin);

            NavigationService.GoToCatTlSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
