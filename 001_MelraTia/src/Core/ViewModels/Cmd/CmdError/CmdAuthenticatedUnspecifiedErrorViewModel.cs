/*
 * Reuses the unspecified error screen's message and ShouldHideInfo value, but its next action
 * returns to the dashboard instead of the ads screen.
 */
using MelraTia.App;

namespace MelraTia.Core.ViewModels.Cmd.CmdError
{
    public class CmdAuthenticatedUnspecifiedErrorViewModel : CmdUnspecifiedErrorViewModel
    {
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdauthenticatedunspecifiederror");
            base.ViewWillAppear();
        }

        public override void NavigateNext() => NavigationService.GoBackToDashboard();
    }
}
