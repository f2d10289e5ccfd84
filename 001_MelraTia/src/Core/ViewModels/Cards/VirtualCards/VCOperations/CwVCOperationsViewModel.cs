/*
 * Virtual-card operations under the card wallet analytics name. Pressing back records it and
 * returns to the previous screen, the same name that the wallet lookup in the base class reports
 * when it navigates.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Services;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations
{
    public class CwVCOperationsViewModel : BaseVCOperationsViewModel
    {
        #region ANALYTICS

        public override string AnalyticsScreenName => AnalyticsEvents.CwVCOperations;

        #endregion
        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CwVCOperations);
            NavigationService.GoBack();
        }
    }

}
