/*
 * Presents a PIN step; GoToMpLiquidated goes straight to the liquidation-complete screen and logs
 * that navigation.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.MyProject
{
    public class MpPinViewModel : MyProjectBaseViewModel
    {
        public override string AnalyticsScreenName { get => AnalyticsEvents.MpPinNav; }

        public string PinTitle { get => LanguageService["Message_Label_mp_general_maintitle", "!Exemplo Poupança My Project!", TextResource.MESSAGE]; }

        public string PinSubtitle { get => LanguageService["PinSubtitle", "!AUTENTICAÇÃO!", TextResource.CONTROLS].ToUpper(); }

        /// <summary>
        /// The text contains the placeholders {0}, {1} and {2} and is returned unformatted.
        /// </summary>
        public string PinMessage { get => LanguageService["PinMessage", "!Insira as posições {0}, {1} e {2} da sua password!", TextResource.CONTROLS]; }

        /// <summary>
        /// Fixed positions that do not come from any input or service call.
        /// </summary>
        public string Pos1 => "3";
        public string Pos2 => "5";
        public string Pos3 => "7";

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("mppin");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Navigates and logs analytics, with no service call in between.
        /// </summary>
        public void GoToMpLiquidated(string pin)
        {
            NavigationService.GoToMpAccountLiquidateTotalComplete();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.MpPinNav, AnalyticsEvents.MpAccountLiquidateTotalCompleteNav);
        }
    }
}
