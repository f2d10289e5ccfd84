/*
 * Holds the two message texts for a finished authorization, and on back returns to the dashboard
 * root when one exists or goes home otherwise.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.ValmeLix
{
    public class ValmeLixAuthenticationCompleteViewModel : CABaseViewModel
    {
        public string MessageText;
        public string MessageBoldText;

        public override string AnalyticsScreenName => AnalyticsEvents.ValmeLixAuthCompleteNav;

        public override async void NavigateBack()
        {
            // The three-second wait comes before analytics and navigation, so both happen late.
            await Task.Delay(3000);
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsScreenName);

            if (EvreTor.Instance.HasDashboardVM)
                NavigationService.GoBackToRootFromValmeLix();
            else GoHome();
        }
    }
}
