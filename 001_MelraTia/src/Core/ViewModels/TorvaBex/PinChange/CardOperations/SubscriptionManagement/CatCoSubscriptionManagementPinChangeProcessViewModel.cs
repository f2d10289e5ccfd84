/*
 * Leaves the card-operations subscription-management PIN change for active subscription
 * management. It first logs the Yes answer on the pop-up.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    public class CatCoSubscriptionManagementPinChangeProcessViewModel : CatBasePinChangeProcessViewModel
    {
        /// <summary>
        /// The analytics context is passed in by the caller. Both events are therefore logged under
        /// whichever screen raised the back request.
        /// </summary>
        protected override void NavigateBack(ScreenAnalyticContext context)
        {
            Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.PopUp, InteractionNames.Yes);
            Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.ActiveSubscriptionManagement);
            NavigationService.GoBackToCatCoSubscriptionManagement();
        }
    }
}
