/*
 * Moves from entering a new PIN to confirming it in the teens-list QR-code-created flow. It logs
 * the Next press and the move to the confirm-PIN screen.
 */
using System.Threading.Tasks;
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    public class CatTlQrCCreatedPinChangeSetPinViewModel : CatBasePinChangeSetPinViewModel
    {
        public async override Task NavigateNextAsync()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSetPin, Utils.InteractionType.Button, InteractionNames.Next);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSetPin, Utils.ScreenName.ConfirmPin);            
            // The entered PIN is stored on the shared Instance before navigating, so it is set
            // before the next page is requested.
            Instance.InputPin = PinComponent.InputValue;
            NavigationService.GoToCatTlQrCCreatedPinChangeNextPage();
        }
    }
}
