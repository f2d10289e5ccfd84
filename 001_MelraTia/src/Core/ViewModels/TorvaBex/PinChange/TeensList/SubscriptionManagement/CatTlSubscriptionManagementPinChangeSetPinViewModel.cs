/*
 * Set-PIN step of the subscription management PIN change: on Next it logs the button press and the
 * move to ConfirmPin, stores the typed PIN, then advances to the next page.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangeSetPinViewModel : CatBasePinChangeSetPinViewModel
    {
        #region OverrideMethods
        public override async Task NavigateNextAsync()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSetPin,
                 InteractionType.Button, InteractionNames.Next);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSetPin, 
                ScreenName.ConfirmPin);

            // Kept on the shared EvreTor.Instance, which outlives this view model, before
            // navigating away.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            NavigationService.GoToCatTlSubscriptionManagementPinChangeNextPage();
        } 
        #endregion
    }
}
