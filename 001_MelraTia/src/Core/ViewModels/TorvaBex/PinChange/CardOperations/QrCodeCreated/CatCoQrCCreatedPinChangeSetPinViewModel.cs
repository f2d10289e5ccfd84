/*
 * Saves the first PIN in EvreTor.Instance.InputPin for the confirm step's comparison, then logs
 * and opens the confirm page of the QR-code created flow.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    public class CatCoQrCCreatedPinChangeSetPinViewModel : CatBasePinChangeSetPinViewModel
    {
        public override async Task NavigateNextAsync()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSetPin, InteractionType.Button, InteractionNames.Next);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSetPin, ScreenName.ConfirmPin);
            // This overwrites any earlier entry, so confirmation always compares against the most
            // recent one.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            NavigationService.GoToCatCoQrCCreatedPinChangeNextPage();
        }
    }
}
