/*
 * Teens-list version of the teen details actions. Each override logs the tap and the target
 * screen, then calls the matching NavigationService method. Going back returns to the teens list,
 * and the other two actions open this flow's cancellation and PIN-change screens.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.TeensList
{
    public class CatTlSubscriptionManagementTeenDetailsViewModel : CatBaseSubscriptionManagementTeenDetailsViewModel
    {
	    #region INHERITED FUNCTIONS
	    
	    public override void NavigateBack()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ActiveSubscriptionManagement,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.Back);
			// Here the logged destination is TeensList, which matches the screen that
			// GoBackToTeensList returns to.
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ActiveSubscriptionManagement, ScreenName.TeensList);
			NavigationService.GoBackToTeensList();
		}

		/// <summary>
		/// Declared async Task but awaits nothing, so it runs synchronously and returns a Task that
		/// has already completed.
		/// </summary>
		public override async Task GoToCancelSubscription()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ActiveSubscriptionManagement,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.SubscriptionCancellation);
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ActiveSubscriptionManagement, ScreenName.SubscriptionCancellation);
			NavigationService.GoToCatTlSubscriptionManagementCancellation();
		}

		/// <summary>
		/// Also async with no await; like GoToCancelSubscription, it completes before returning.
		/// </summary>
		public override async Task GoToChangePin()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ActiveSubscriptionManagement,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.PinChange);
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ActiveSubscriptionManagement, ScreenName.ChangePin);
			NavigationService.GoToCatTlSubscriptionManagementChangePin();
		}
		
		#endregion
    }
}
