/*
 * QR code consult screen for a teen picked from the teens list. Close logs under
 * QrCodePendingSubscription, clears the account creation cache and returns to the teens list; PIN
 * change logs its events and opens the teens-list consult change-PIN page.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.QrCode.TeensList
{
    public class CatTlQrCodeConsultViewModel : CatBaseQrCodeConsultViewModel
    {
        #region OverrideMethods
        public override void CloseQrCodePage()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodePendingSubscription,
                 InteractionType.Button, InteractionNames.Close);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodePendingSubscription, 
                ScreenName.TeensList);

            // Cleared before going back, and only here; GoToPinChange leaves the cache as it is.
            EvreTor.Instance.CatClearAccountCreationCache();

            NavigationService.GoBackToTeensList();
        }

        public override void GoToPinChange()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodePendingSubscription,
                 InteractionType.Button, InteractionNames.PinChange);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodePendingSubscription,
                ScreenName.TeensList);

            // Teens-list counterpart of the card operations consult change-PIN page.
            NavigationService.GoToCatTlQrCConsultChangePin();
        } 
        #endregion
    }
}
