/*
 * Leaves the teens-list QR-code-created PIN change for the QR-code-created screen. It first logs
 * the Yes answer on the pop-up.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    public class CatTlQrCodeCreatedPinChangeProcessViewModel : CatBasePinChangeProcessViewModel
    {
        /// <summary>
        /// The caller supplies the context, so both events are logged under the screen that raised
        /// the back request.
        /// </summary>
        protected override void NavigateBack(ScreenAnalyticContext context)
        {
            Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.PopUp, InteractionNames.Yes);
            Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.QrCodeSubscriptionCreated);
            NavigationService.GoBackToCatTlQrCodeCreated();
        }
    }
}
