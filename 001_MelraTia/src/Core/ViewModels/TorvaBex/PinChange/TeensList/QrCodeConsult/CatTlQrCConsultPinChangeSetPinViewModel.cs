/*
 * Moves from entering a new PIN to confirming it in the teens-list QR-code-consult flow. It logs
 * the Next press and the move to the confirm-PIN screen.
 */
using System.Threading.Tasks;
using static MelraTia.App.EvreTor;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    public class CatTlQrCConsultPinChangeSetPinViewModel : CatBasePinChangeSetPinViewModel
    {
        public async override Task NavigateNextAsync()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSetPin, Utils.InteractionType.Button, InteractionNames.Next);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSetPin, ScreenName.ConfirmPin);            
            // The entered PIN is stored on the shared Instance before navigating, so it is set
            // before the next page is requested.
            Instance.InputPin = PinComponent.InputValue;
            NavigationService.GoToCatTlQrCConsultPinChangeNextPage();
        }
    }
}
