/*
 * Stores the first PIN in EvreTor.Instance.InputPin, where the confirm step compares against it,
 * then logs and opens the confirm page.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangeSetPinViewModel : CatBasePinChangeSetPinViewModel
    {
        public override async Task NavigateNextAsync()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSetPin, InteractionType.Button, InteractionNames.Next);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSetPin, ScreenName.ConfirmPin);
            // Any earlier value is overwritten, so the latest entry is always the one compared.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            NavigationService.GoToCatCoQrCConsultPinChangeNextPage();
        }
    }
}
