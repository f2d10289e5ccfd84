/*
 * Card-operations teen data screen. Moving on logs the Next button and the move to the teen phone
 * screen, then moves the process forward.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionTeenDataViewModel : CatBaseSubscriptionTeenDataViewModel
    {
        /// <summary>
        /// Marked async but awaits nothing, so it finishes synchronously once navigation is
        /// requested.
        /// </summary>
        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeenData, InteractionType.Button, InteractionNames.Next);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeenData, ScreenName.TeenPhone);
            NavigationService.GoToCatCoSubscriptionProcessNextPage();
        }
    }
}
