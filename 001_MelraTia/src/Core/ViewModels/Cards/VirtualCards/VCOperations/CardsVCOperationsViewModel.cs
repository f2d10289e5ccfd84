/*
 * Virtual-card operations under the cards analytics name. Pressing back records the back press
 * with that name and returns to the previous screen.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cards;

namespace MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations
{
    public class CardsVCOperationsViewModel : BaseVCOperationsViewModel
    {
        #region ANALYTICS

        public override string AnalyticsScreenName => AnalyticsEvents.CardsVCOperations;

        #endregion
        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CardsVCOperations);
            NavigationService.GoBack();
        }
    }
}
