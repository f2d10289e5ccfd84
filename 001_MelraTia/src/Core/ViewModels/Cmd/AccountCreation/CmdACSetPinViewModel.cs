/*
 * First PIN screen of account opening. Once the component accepts the PIN, NavigateNextAsync
 * stores it on EvreTor.Instance.InputPin and moves to the next page with no server call. The
 * confirm step compares its input against that same field, so the value must be written before
 * navigating.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using MelraTia.Core.ViewModels.UIComponents;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation
{
    /// <summary>
    /// Account-opening step that chooses the app PIN; it is kept in the application instance until
    /// the confirm step saves it.
    /// </summary>
    public class CmdACSetPinViewModel : CmdACBasePinViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdSetPinNav;

        public override string CmdPINSubtitleText => LanguageService["Message_cmd_sp_setpin_subtitle", "!Defina um PIN numérico de 4 algarismos para aceder ao!", TextResource.MESSAGE];

        public override string CmdPINButtonText => LanguageService["Controls_cmd_sp_setpinbutton", "!DEFINIR PIN!", TextResource.CONTROLS].ToUpper();

        public CmdACSetPinViewModel()
        {
            PinComponent = CAUIComponentFactory.StandardPin();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacsetpin");
            base.ViewWillAppear();
        }

        public override bool IsValid() => PinComponent.IsValidPIN();

        public override Task NavigateNextAsync()
        {
            // Written before navigating so the confirm screen finds it; passing through this step
            // again overwrites the earlier value.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdSetPinNav, AnalyticsEvents.CmdConfirmPinNav);
            NavigationService.GoToCmdAccountCreationNextPage();
            return Task.CompletedTask;
        }
    }
}
