/*
 * First step of the password pair: it accepts a password of at least 12 characters and stores it
 * in EvreTor.Instance.InputPin, where the confirm screen compares its own entry against it. It
 * then moves to the next page without any server call.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.ACTextInput
{
    public class CmdACSetPasswordViewModel : CmdACBaseTextInputViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdSetPasswordNav;

        public override string CmdCAOnlinePasswordInfoText => LanguageService["Message_cmd_spw_info", "!Defina uma password numérica de 12 algarismos para autorizar transacções nos canais!", TextResource.MESSAGE];
        public override string CmdCAOnlinePasswordButtonText => LanguageService["Controls_cmd_spw_buttontext", "!DEFINIR PASSWORD!", TextResource.CONTROLS].ToUpper();
        public override string CmdCAOnlinePasswordOptionButtonText => string.Empty;
        public override bool HasOption => false;

        public CmdACSetPasswordViewModel()
        {
            // Clearing InputPin on construction drops any value from an earlier pass, so the
            // confirm step only matches what is set here.
            EvreTor.Instance.InputPin = string.Empty;
            // Preloads Password from CmdCache.InputPassword, which the confirm screen fills after
            // a successful save, so coming back shows the saved password.
            if (!string.IsNullOrEmpty(EvreTor.Instance.CmdCache.InputPassword) || string.Compare(Password, EvreTor.Instance.CmdCache.InputPassword) != 0)
            {
                Password = EvreTor.Instance.CmdCache.InputPassword;
            }
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cmdacsetpassword");
            base.ViewWillAppear();
        }

        public override bool IsValid()
        {
            // Unlike the confirm screen, a short entry here never shows an alert.
            if (string.IsNullOrEmpty(Password) || Password.Length < 12) return false;

            return true;
        }

        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.InputPin = Password;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdSetPasswordNav, AnalyticsEvents.CmdConfirmPasswordNav);
            NavigationService.GoToCmdAccountCreationNextPage();
        }
    }
}
