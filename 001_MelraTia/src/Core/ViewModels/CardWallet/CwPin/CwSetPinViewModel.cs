namespace MelraTia.Core.ViewModels.CardWallet.CwPin
{
    using System;
    using System.Threading.Tasks;
    using MelraTia.App;
    using MelraTia.Core.Language;
    using MelraTia.Core.Utils;
    using meltania.Proxies;

    /// <summary>
    /// Class to display Set Pin Screen
    /// </summary>
    public class CwSetPinViewModel : CwBasePinViewModel
    {
        /// <summary>
        /// Get Analytic screen name
        /// </summary>
        public override string AnalyticsScreenName
        {
            get => AnalyticsEvents.CwSetPinNav;
        }

        /// <summary>
        /// Gets the SubtitleText property.
        /// </summary>
        public override string SubtitleText
        {
            get => this.LanguageService["Message_Label_ap_pin_label9", "!Definir PIN!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Gets the DescriptionText property.
        /// </summary>
        public override string DescriptionText
        {
            get => this.LanguageService["Message_Label_ap_pin_label10", "!Defina um PIN para activar o!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Gets the DescriptionBoldText property.
        /// </summary>
        public override string DescriptionBoldText
        {
            get => " " + this.LanguageService["Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Your View Will Appear method
        /// </summary>
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = this.GetLocationIDString("cwsetpin");

            base.ViewWillAppear();
        }

        /// <summary>
        /// Navigate Next, can be invoked from command on Xamarin or called directly
        /// in native on storyboard button clicl event
        /// </summary>
        public override async void NavigateNext()
        {
            // Stored application-wide so CwSetConfirmPinViewModel can read it in its constructor;
            // it must be set before navigating.
            EvreTor.Instance.InputPin = this.PinComponent.InputValue;
            // Half-second pause before moving to the confirmation screen.
            await Task.Delay(500);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwSetPinNav, AnalyticsEvents.CwConfirmSetPinNav);
            this.NavigationService.GoToCwSetConfirmPin();
        }
    }
}
