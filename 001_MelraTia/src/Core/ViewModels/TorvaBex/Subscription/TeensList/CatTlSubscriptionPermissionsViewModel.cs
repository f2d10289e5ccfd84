/*
 * Sends the permissions step to the TeensList created-QR-code screen through its navigation
 * override.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionPermissionsViewModel: CatBaseSubscriptionPermissionsViewModel
	{
		protected override void GoToCreatedQRCode() => NavigationService.GoToCatTlCreatedQRCode();
	}
}
