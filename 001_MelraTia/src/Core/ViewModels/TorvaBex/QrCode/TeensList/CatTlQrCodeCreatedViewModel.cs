/*
 * Subscription-created QR screen for the teens list branch. Close logs under
 * QrCodeSubscriptionCreated, clears the account creation cache and returns to the teens list; PIN
 * change logs a navigation to ChangePin and opens the teens-list created change-PIN page.
 */
using MelraTia.App;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.QrCode.TeensList
{
    public class CatTlQrCodeCreatedViewModel : CatBaseQrCodeCreatedViewModel
    {
        #region OverrideMethods
        public override void CloseQrCodePage()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodeSubscriptionCreated,
                 InteractionType.Button, InteractionNames.Close);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodeSubscriptionCreated, 
                ScreenName.TeensList);

            // Clearing happens only on close, so the PIN change path keeps the cached creation
            // data.
            EvreTor.Instance.CatClearAccountCreationCache();

            NavigationService.GoBackToTeensList();
        }

        public override void GoToPinChange()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodeSubscriptionCreated,
                 InteractionType.Button, InteractionNames.PinChange);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodeSubscriptionCreated, 
                ScreenName.ChangePin);

            // Created-branch target, distinct from the consult page opened by
            // CatTlQrCodeConsultViewModel.
            NavigationService.GoToCatTlQrCCreatedChangePin();
        }
        #endregion
    }
}
