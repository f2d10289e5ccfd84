/*
 * First PIN entry step of the virtual card request. NavigateNext stores the typed PIN in
 * EvreTor.Instance.InputPin, waits 500 ms, logs the move and opens the confirm screen. Back
 * returns to the cards screen instead of the previous step.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.CardWallet;

namespace MelraTia.Core.ViewModels.Cmd.VirtualCardRequest.CmdVCRPin
{
    public class CmdVCRSetPinViewModel : CwBasePinViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdVCRSetPinNav;
        public override string SubtitleText => LanguageService["Message_cmd_vcr_sp_subtitle", "!Definir PIN!", TextResource.MESSAGE];
        public override string DescriptionText => LanguageService["Message_cmd_vcr_sp_info", "!Defina um PIN para o!", TextResource.MESSAGE];
        public override string DescriptionBoldText => LanguageService["Message_cmd_vcr_sp_infobold", "!Cartão virtual!", TextResource.MESSAGE];

        public CmdVCRSetPinViewModel()
        {
            Title = LanguageService["Message_cmd_vcr_spcp_title", "!Cartão virtual!", TextResource.MESSAGE];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("vcrsetpin");
            base.ViewWillAppear();
        }

        public override async void NavigateNext()
        {
            // Must be stored before navigating, because the confirm screen reads InputPin in its
            // constructor.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            await Task.Delay(500);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(
                AnalyticsEvents.CmdVCRSetPinNav, AnalyticsEvents.CmdVCRConfirmPinNav);
            NavigationService.GoToCmdVCRConfirmPin();
        }

        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsScreenName);
            // Leaves the whole request flow rather than going back to the general conditions
            // screen.
            NavigationService.GoBackToCards();
        }
    }
}
