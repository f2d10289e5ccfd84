/*
 * First PIN screen of the subscription flow. It accepts the PIN only when the custom PIN component
 * reports it valid, stores it on the shared EvreTor instance, and moves to the next page chosen by
 * the subclass, which the analytics call records as the confirm-PIN screen.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.UIComponents;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionSetPinViewModel : CatBasePinViewModel
    {
        protected abstract void GoToCatSubscriptionProcessNextPage();

        public override string PinTitleText => LanguageService[
            "Message_cat_setpin_title",
            "!Definir PIN!",
            TextResource.MESSAGE];

        public override string PinInfoText => LanguageService[
            "Message_cat_setpin_info",
            "!Defina um PIN numérico de 6 algarismos para a app CA Teen do jovem.!",
            TextResource.MESSAGE];

        public override string PinButtonText => LanguageService[
            "Controls_cat_setpin_continue_button_text",
            "!continuar!",
            TextResource.CONTROLS].ToUpper();

        public CatBaseSubscriptionSetPinViewModel()
        {
            BackNavigationEnable = true;
            // The component is created here because IsValid and NavigateNextAsync both read it.
            PinComponent = CAUIComponentFactory.CustomPin();
        }

        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SetPin, InteractionType.Button, InteractionNames.Next);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SetPin, ScreenName.ConfirmPin);

            // Stored on the shared EvreTor instance, where a later step can read it after this
            // view model is left.
            EvreTor.Instance.InputPin = PinComponent.InputValue;
            GoToCatSubscriptionProcessNextPage();
        }

        /// <summary>
        /// Back navigation is always allowed, and popOne is always false.
        /// </summary>
        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;
            return true; 
        }

        public override bool IsValid() => PinComponent.IsValidPIN();
    }
}
