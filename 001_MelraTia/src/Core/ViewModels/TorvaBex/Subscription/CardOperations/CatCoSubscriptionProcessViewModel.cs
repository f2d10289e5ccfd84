/*
 * Sets where leaving the card-operations subscription leads. Both exits log the interaction and a
 * move to the GR8Card screen, then return to card operations. They differ in the logged
 * interaction and in cache clearing.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionProcessViewModel : CatBaseSubscriptionProcessViewModel
    {
        protected override void GoBack(ScreenAnalyticContext context)
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.Button, InteractionNames.Back);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.GR8Card);

            NavigationService.GoBackToCardOperations();
        }

        protected override void GoBackFromCancellationPopup(ScreenAnalyticContext context)
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.PopUp, InteractionNames.Yes);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.GR8Card);

            // Only a confirmed cancellation clears the account creation cache. The plain back
            // button leaves it as it is.
            EvreTor.Instance.CatClearAccountCreationCache();

            NavigationService.GoBackToCardOperations();
        }
    }
}
