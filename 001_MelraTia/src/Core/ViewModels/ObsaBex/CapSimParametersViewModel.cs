/*
 * Simulation parameters screen that supplies only its analytics name and sets its location before
 * the base appearing logic; everything else comes from the base class.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public class CapSimParametersViewModel : CapSimBaseParametersViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CapSimParametersNav;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("capsimparameters");
            base.ViewWillAppear();
        }
    }
}
