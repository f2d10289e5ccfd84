/*
 * Sets where leaving the teens-list subscription leads. Both exits log the interaction and a move
 * to the teens list screen, then return to the teens list. They differ in the logged interaction
 * and in cache clearing.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.UIComponents;


namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionProcessViewModel : CatBaseSubscriptionProcessViewModel
    {
        protected override void GoBack(ScreenAnalyticContext context)
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.Button, InteractionNames.Back);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.TeensList);

            NavigationService.GoBackToTeensList();
        }

        protected override void GoBackFromCancellationPopup(ScreenAnalyticContext context)
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(context, InteractionType.PopUp, InteractionNames.Yes);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(context, ScreenName.TeensList);

            // Only a confirmed cancellation clears the account creation cache. The plain back
            // button leaves it as it is.
            EvreTor.Instance.CatClearAccountCreationCache();

            NavigationService.GoBackToTeensList();
        }
    }
}
