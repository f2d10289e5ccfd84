/*
 * Teens-list version of the cancellation prompt. CancelSubscriptionCancellation and NavigateBack
 * both log a Cancel tap and a move to ActiveSubscriptionManagement, then return to this flow's
 * teen details screen. CallWebServiceSucceed logs a move to SubscriptionCanceled and opens the
 * teens-list success screen.
 */
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.TeensList
{
    public class CatTlSubscriptionManagementCancellationViewModel : CatBaseSubscriptionManagementCancellationViewModel
    {
	    #region INHERITED FUNCTIONS
		
		public override void CancelSubscriptionCancellation()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSubscriptionCancellation,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.Cancel);
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSubscriptionCancellation, ScreenName.ActiveSubscriptionManagement);
			NavigationService.GoToCatTlSubscriptionManagementTeenDetails();
		}

		/// <summary>
		/// The back action is logged as Cancel, so analytics records it the same way as the cancel
		/// button.
		/// </summary>
		public override void NavigateBack()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSubscriptionCancellation,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.Cancel);
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSubscriptionCancellation, ScreenName.ActiveSubscriptionManagement);
			NavigationService.GoToCatTlSubscriptionManagementTeenDetails();
		}

		/// <summary>
		/// output is not read here; the override only logs the move and opens the success screen.
		/// </summary>
		public override void CallWebServiceSucceed(OutputData output)
		{
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSubscriptionCancellation, ScreenName.SubscriptionCanceled);
			NavigationService.GoToCatTlSubscriptionManagementCancellationSuccess();
		}

		#endregion
    }
}
