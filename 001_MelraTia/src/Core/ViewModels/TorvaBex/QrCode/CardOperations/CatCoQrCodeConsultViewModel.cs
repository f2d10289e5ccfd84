/*
 * QR code consult screen opened from card operations. Close logs under QrCodePendingSubscription,
 * clears the account creation cache and returns to card operations; PIN change logs its own events
 * and opens this branch's consult change-PIN page.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.QrCode.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.QrCode.CardOperations
{
    public class CatCoQrCodeConsultViewModel : CatBaseQrCodeConsultViewModel
    {
        #region OverrideMethods
        public override void CloseQrCodePage()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodePendingSubscription,
                 InteractionType.Button, InteractionNames.Close);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodePendingSubscription, 
                ScreenName.GR8Card);

            // Cleared only on the close path; GoToPinChange leaves the cache in place.
            EvreTor.Instance.CatClearAccountCreationCache();
            
            NavigationService.GoBackToCardOperations();
        }

        /// <summary>
        /// Uses the same QrCodePendingSubscription context as Close, so both buttons are grouped
        /// under one screen in analytics.
        /// </summary>
        public override void GoToPinChange()
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.QrCodePendingSubscription,
                 InteractionType.Button, InteractionNames.PinChange);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.QrCodePendingSubscription, 
                ScreenName.ChangePin);

            NavigationService.GoToCatCoQrCConsultChangePin();
        }
        #endregion
    }
}
