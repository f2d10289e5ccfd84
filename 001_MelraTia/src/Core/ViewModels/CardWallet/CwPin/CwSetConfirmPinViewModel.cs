/*
 * Confirms that the PIN typed on this screen matches the PIN stored in EvreTor.Instance.InputPin
 * by the earlier set-PIN screen, then sends it as a PIN block to the set-card-pin service for the
 * current card. The constructor reads the stored PIN once, so the earlier screen must store it
 * before this view model is created. ConfirmAsync shows a processing indicator and sends a
 * mismatch to the authentication error screen. It sends a missing PIN or missing virtual card
 * number to the activation PIN error screen. Otherwise it calls the service without its own UI,
 * and the overrides CallWebServiceSucceed and CallWebServiceFailed choose the completion or error
 * screen and log the analytics navigation.
 */
namespace MelraTia.Core.ViewModels.CardWallet.CwPin
{
    using System;
    using System.Threading.Tasks;
    using AlriTo.Core;
    using MelraTia.App;
    using MelraTia.Core.Input.CardWallets;
    using MelraTia.Core.Language;
    using MelraTia.Core.Output.CardWallets;
    using MelraTia.Core.Utils;
    using meltania.Proxies;
    using Microsoft.AppCenter.Crashes;
    using DorroVan;

    /// <summary>
    /// Class to display Confirm Pin Screen
    /// </summary>
    public class CwSetConfirmPinViewModel : CwBasePinViewModel
    {
        /// <summary>
        /// onpin filled event
        /// </summary>
        public EventHandler OnPinFilled;

        /// <summary>
        /// Holds the PIN as it was when the constructor ran; later changes to
        /// EvreTor.Instance.InputPin are not seen here.
        /// </summary>
        private readonly string _inputPin;

        /// <summary>
        /// Get Analytic screen name
        /// </summary>
        public override string AnalyticsScreenName
        {
            get => AnalyticsEvents.CwConfirmSetPinNav;
        }

        /// <summary>
        /// Gets the SubtitleText property.
        /// </summary>
        public override string SubtitleText
        {
            get => this.LanguageService["Message_Label_ap_pin_label1", "!Confirmar PIN!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Gets the DescriptionText property.
        /// </summary>
        public override string DescriptionText
        {
            get => this.LanguageService["Message_Label_ap_pin_label8", "!Confirme o PIN para activar o!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Gets the DescriptionBoldText property.
        /// </summary>
        public override string DescriptionBoldText
        {
            get => " " + this.LanguageService["Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CwSetConfirmPinViewModel"/> class.
        /// </summary>
        public CwSetConfirmPinViewModel()
        {
            // CwSetPinViewModel.NavigateNext writes this value before navigating to this screen.
            _inputPin = EvreTor.Instance.InputPin;
        }

        /// <summary>
        /// Your View Will Appear method
        /// </summary>
        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = this.GetLocationIDString("cwsetconfirmpin");

            base.ViewWillAppear();
        }

        /// <summary>
        /// Navigate Next, can be invoked from command on Xamarin or called directly
        /// in native on storyboard button clicl event
        /// </summary>
        public async override void NavigateNext()
        {
            // Because this is an async void override, the caller cannot await the confirmation or
            // observe its outcome.
            await this.ConfirmAsync();
        }

        /// <summary>
        /// Confirm current pin
        /// </summary>
        public async Task ConfirmAsync()
        {
            // Every path below hides this indicator again before it returns.
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);

            // An empty stored PIN skips the comparison and is caught by the check further down, so
            // it leads to the activation PIN error screen, not the authentication error screen.
            if (!string.IsNullOrEmpty(_inputPin))
            {
                // Ordinal comparison is exact and case-sensitive, for example "1234" against
                // "1234" matches, while "1234" against "1243" leads to the authentication error
                // screen.
                var pinsAreMatch = string.Compare(_inputPin, this.PinComponent.InputValue, StringComparison.Ordinal) == 0;
                if (!pinsAreMatch)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwConfirmSetPinNav, AnalyticsEvents.CwAuthenticationErrorNav);
                    this.NavigationService.GoToCwAuthenticationError();
                    return;
                }
            }

            var currentCard = CardManager.Instance.CardData;

            // The null-conditional covers a missing card as well as a card without a virtual
            // number.
            if (string.IsNullOrEmpty(_inputPin) || string.IsNullOrEmpty(currentCard?.NrCartaoVirtual))
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwConfirmSetPinNav, AnalyticsEvents.CwPinActivationError);
                this.NavigationService.GoToCwActivationPinError();
                return;
            }

            // Only this block, built from the stored PIN, the virtual card number and the PIN key
            // from the environment, is sent; the raw PIN is not put in the request.
            var pinblock = new xpSetPINXMR.Execute().GeneratePINBLock(_inputPin, currentCard.NrCartaoVirtual, AlriTo.Core.Utils.Environment.GetCwPinKey());
            var input = new SetCardPinInputData()
            {
                Card = new AlriTo.Core.Framework.Proxies.CardWallets.SetCardPinCard()
                {
                    CardNumber = currentCard.NrCartaoVirtual,
                    Pin = pinblock,
                },
            };

            try
            {
                // The service result is handled by the overrides below, and the indicator is
                // hidden afterwards whether or not the call throws.
                await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<MelraTia.Core.Services.CardWallets.SetCardPin>(input));
            }
            catch (Exception)
            {
            }

            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        /// <inheritdoc/>
        public override void CallWebServiceSucceed(OutputData output)
        {
            // Any output other than SetCardPinOutputData leaves the user on the current screen.
            if (!(output is SetCardPinOutputData result))
            {
                return;
            }

            if (result.HasError)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwConfirmSetPinNav, AnalyticsEvents.CwPinActivationError);
                this.NavigationService.GoToCwActivationPinError();
            }
            else
            {
                // Success records the activation operation before moving to the completion screen.
                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CwActivate);
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwConfirmSetPinNav, AnalyticsEvents.CwSetPinCompleteNav);
                this.NavigationService.GoToCwComplete();
            }
        }

        /// <inheritdoc/>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // Every failure goes to the activation PIN error screen, whatever the value of
            // invalidateApplication.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwConfirmSetPinNav, AnalyticsEvents.CwPinActivationError);
            this.NavigationService.GoToCwActivationPinError();
        }
    }
}
