/*
 * Virtual-card operations under their own analytics name. Unlike the other two variants, pressing
 * back opens the cards screen instead of the previous one.
 */
using MelraTia.App;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Language;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Services;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cards;
using MelraTia.Core.ViewModels.Base;
using AlriTo.Core.Data;
using DorroVan;
using SkiaSharp;

namespace MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations
{
    public class CmdVCROperationsViewModel : BaseVCOperationsViewModel
    {
        #region ANALYTICS

        public override string AnalyticsScreenName => AnalyticsEvents.CmdVCROperations;

        #endregion
        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsEvents.CmdVCROperations);
            // The back press is recorded first, then the cards screen opens directly.
            NavigationService.GoToCards();
        }
    }

}
