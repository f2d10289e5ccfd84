/*
 * Provides the error version of the contact-user screen. It overrides the base view model's error
 * text, cancel-button caption and analytics screen name with localized values. It also sets this
 * screen's own location ID before the base appearance logic runs.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd
{
    public class CmdContactUserErrorViewModel : CmdBaseContactUserViewModel
    {
        public override string ErrorMessage => LanguageService["Message_Label_cmd_Ask_User_Contact_Error_Label", "!Lamentamos não foi possível concluir o processo de abertura de conta com CMD.!", TextResource.MESSAGE];
        public override string CancelContactTextButton => LanguageService["Controls_cmd_Cancel_User_Contact_Try_Again", "!Agora não. Vou tentar de novo!", TextResource.CONTROLS];
        public override string AnalyticsScreenName => AnalyticsEvents.CmdContactUserErrorNav;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdcontactingusererror");
            base.ViewWillAppear();
        }
    }
}
