/*
 * On the back confirmation, records the Yes answer in the caller's analytics context and returns
 * to the QR-code consult screen, ending the PIN change.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangeProcessViewModel : CatBasePinChangeProcessViewModel
    {
        protected override void NavigateBack(ScreenAnalyticContext context)
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.PopUp, InteractionNames.Yes);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.QrCodePendingSubscription);
            NavigationService.GoBackToCatCoQrCodeConsult();
        }
    }
}
