/*
 * Shows the localized process-under-analysis error message with ShouldHideInfo set to true, and
 * returns to the ads screen on next.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Cmd.Base;

namespace MelraTia.Core.ViewModels.Cmd.CmdError
{
    public class CmdProcessUnderAnalysisErrorViewModel : CmdBaseErrorViewModel
    {
        public override string Message => LanguageService["Message_Label_cmd_Acc_Creation_Error_42_message", "!Lamentamos mas ocorreu um erro no processo em curso. O serviço Linha Directa irá contactar para desbloquear a situação. Obrigado.!", TextResource.MESSAGE];

        public override bool ShouldHideInfo => true;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdprocessunderanalysiserror");
            // The location id is set first, so this screen's id is already in place when the base
            // class runs.
            base.ViewWillAppear();
        }

        public override void NavigateNext() => NavigationService.GoBackToAds();
    }
}
