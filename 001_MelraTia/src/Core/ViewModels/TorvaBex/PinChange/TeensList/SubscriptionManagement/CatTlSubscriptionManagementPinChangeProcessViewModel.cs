/*
 * Back-out handler for the subscription management PIN change process: it logs a PopUp Yes
 * interaction and a navigation, then returns to subscription management. The analytics context is
 * passed in by the caller, so the events are attributed to whichever step was open.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangeProcessViewModel : CatBasePinChangeProcessViewModel
    {
        protected override void NavigateBack(ScreenAnalyticContext context)
        {
            // Set Analytics Interaction
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, 
                InteractionType.PopUp, InteractionNames.Yes);

            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, 
                ScreenName.ActiveSubscriptionManagement);

            NavigationService.GoBackToCatTlSubscriptionManagement();
        }
    }
}
