/*
 * Provides the plain version of the contact-user screen. It shows no error text (an empty string),
 * uses a localized cancel caption and its own analytics name, and sets its location ID before the
 * base appearance logic runs.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdContactUserViewModel : CmdBaseContactUserViewModel
    {
        public override string ErrorMessage => string.Empty;
        public override string CancelContactTextButton => LanguageService["Controls_cmd_Cancel_User_Contact", "!Cancelar!", TextResource.CONTROLS];
        public override string AnalyticsScreenName => AnalyticsEvents.CmdContactUserNav;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdhelpcontactinguser");
            base.ViewWillAppear();
        }
    }
}
