/*
 * Screen model for splitting a partial liquidation across goals. It keeps all the base behaviour
 * and only sets its own analytics screen name and location ID.
 */
using AlriTo.Core;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidatePartial
{
    public class MpAccountLiquidatePartialParametersViewModel : MpBaseAccountLiquidatePartialParametersViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.MpAccountLiquidatePartialParametersNav;

        public override void ViewWillAppear()
        {
            // The location ID is set before the base setup, which starts loading goals.
            EvreTor.Instance.LocationID = GetLocationIDString("mpaccountliquidatepartialparameters");
            base.ViewWillAppear();
        }
    }
}
