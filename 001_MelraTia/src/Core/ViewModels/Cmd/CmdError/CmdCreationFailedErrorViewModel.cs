/*
 * Shows the localized account-creation failure message with ShouldHideInfo set to true, and its
 * next action returns to the ads screen.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd.CmdError
{
    public class CmdCreationFailedErrorViewModel : CmdBaseErrorViewModel
    {
        public override string Message => LanguageService["Message_Label_cmd_Acc_Creation_Error_message", "!Lamentamos não poder satisfazer o seu pedido. A abertura de conta terá de ser efectuada numa agência Banco Exemplo.!", TextResource.MESSAGE];

        /// <summary>
        /// True, as in the other error screens here except CmdUnspecifiedErrorViewModel, which
        /// returns false.
        /// </summary>
        public override bool ShouldHideInfo => true;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdcreationfailederror");
            base.ViewWillAppear();
        }

        public override void NavigateNext() => NavigationService.GoBackToAds();
    }
}
