/*
 * Shows the localized service-unavailable message with ShouldHideInfo set to true, and returns to
 * the ads screen on next.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd.CmdError
{
    public class CmdUnavailableErrorViewModel : CmdBaseErrorViewModel
    {
        public override string Message => LanguageService["Message_Label_cmd_Service_Error_message", "!O serviço está temporariamente indisponível. Por Favor, tente mais tarde.!", TextResource.MESSAGE];

        public override bool ShouldHideInfo => true;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdunavailableerror");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Same destination as the creation-failed and under-analysis screens.
        /// </summary>
        public override void NavigateNext() => NavigationService.GoBackToAds();
    }
}
