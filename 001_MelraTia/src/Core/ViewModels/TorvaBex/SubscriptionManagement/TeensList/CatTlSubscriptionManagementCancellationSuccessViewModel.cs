/*
 * Closes the cancellation-success screen in the teens-list flow. NavigateNext and Close each log
 * the tap, as OK or Close, and a move to Dashboard, then open the teen details screen through
 * GoToCatTlSubscriptionManagementTeenDetailsFromSuccess.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.TeensList
{
    public class CatTlSubscriptionManagementCancellationSuccessViewModel : CatBaseSubscriptionManagementCancellationSuccessViewModel
    {
	    #region INHERITED FUNCTIONS
	    
	    public override void NavigateNext()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSubscriptionCanceled,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.OK);
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSubscriptionCanceled, ScreenName.Dashboard);
			NavigationService.GoToCatTlSubscriptionManagementTeenDetailsFromSuccess();
		}

		/// <summary>
		/// Goes to the same destination as NavigateNext; only the logged interaction name differs.
		/// </summary>
		public override void Close()
		{
			EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmSubscriptionCanceled,
				MelraTia.Core.Utils.InteractionType.Button,
				MelraTia.Core.Utils.InteractionNames.Close);
			EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmSubscriptionCanceled, ScreenName.Dashboard);
			NavigationService.GoToCatTlSubscriptionManagementTeenDetailsFromSuccess();
		}

		#endregion
    }
}
