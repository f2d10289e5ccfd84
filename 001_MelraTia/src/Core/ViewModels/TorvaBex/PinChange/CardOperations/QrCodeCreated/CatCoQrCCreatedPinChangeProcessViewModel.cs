/*
 * On the back confirmation, records the Yes answer in the caller's context and returns to the
 * QR-code created screen, ending the PIN change.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    public class CatCoQrCCreatedPinChangeProcessViewModel : CatBasePinChangeProcessViewModel
    {
        protected override void NavigateBack(ScreenAnalyticContext context)
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.PopUp, InteractionNames.Yes);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.QrCodeSubscriptionCreated);
            NavigationService.GoBackToCatCoQrCodeCreated();
        }
    }
}
