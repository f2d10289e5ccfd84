/*
 * Shows the generic localized error message, keeps the info part visible and returns to the ads
 * screen on next.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd.CmdError
{
    public class CmdUnspecifiedErrorViewModel : CmdBaseErrorViewModel
    {
        public override string Message => LanguageService["Message_Label_cmd_Gov_Error_message", "!Lamentamos não poder satisfazer o seu pedido por ter ocorrido uma situação anómala.!", TextResource.MESSAGE];

        /// <summary>
        /// False, unlike the other error screens here; CmdAuthenticatedUnspecifiedErrorViewModel
        /// inherits this value.
        /// </summary>
        public override bool ShouldHideInfo => false;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdunspecifiederror");
            base.ViewWillAppear();
        }

        public override void NavigateNext() => NavigationService.GoBackToAds();
    }
}
