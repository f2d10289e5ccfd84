/*
 * Subscription-created QR screen opened from card operations. Close logs a Close interaction and a
 * navigation to the card screen, clears the account creation cache and returns to card operations;
 * PIN change logs its own events and opens the created branch's change-PIN page.
 */
using MelraTia.App;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.QrCode.CardOperations
{
    public class CatCoQrCodeCreatedViewModel : CatBaseQrCodeCreatedViewModel
    {
        #region OverrideMethods
        public override void CloseQrCodePage()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodeSubscriptionCreated,
                 InteractionType.Button, InteractionNames.Close);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodeSubscriptionCreated, 
                ScreenName.GR8Card);

            // The cache is cleared only when closing; the PIN change path keeps it.
            EvreTor.Instance.CatClearAccountCreationCache();

            NavigationService.GoBackToCardOperations();
        }

        public override void GoToPinChange()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodeSubscriptionCreated,
                 InteractionType.Button, InteractionNames.PinChange);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodeSubscriptionCreated, 
                ScreenName.ChangePin);

            // Targets the created-branch page, not the consult page used by
            // CatCoQrCodeConsultViewModel.
            NavigationService.GoToCatCoQrCCreatedChangePin();
        }
        #endregion
    }
}
