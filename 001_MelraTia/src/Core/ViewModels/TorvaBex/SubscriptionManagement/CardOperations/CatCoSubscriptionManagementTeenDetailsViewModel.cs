/*
 * Card-operations version of the teen details actions. Each override logs the tap and the target
 * screen, then calls the matching NavigationService method. Going back returns to card operations,
 * and the other two actions open this flow's cancellation and PIN-change screens.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.CardOperations
{
    public class CatCoSubscriptionManagementTeenDetailsViewModel : CatBaseSubscriptionManagementTeenDetailsViewModel
    {
	    #region INHERITED FUNCTIONS
	    
	    public override void NavigateBack()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ActiveSubscriptionManagement,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.Back);
			// For this flow the logged destination is GR8Card, while the navigation call goes back
			// to card operations.
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ActiveSubscriptionManagement, ScreenName.GR8Card);
			NavigationService.GoBackToCardOperations();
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
			NavigationService.GoToCatCoSubscriptionManagementCancellation();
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
			NavigationService.GoToCatCoSubscriptionManagementChangePin();
		}
		
		#endregion
    }
}
