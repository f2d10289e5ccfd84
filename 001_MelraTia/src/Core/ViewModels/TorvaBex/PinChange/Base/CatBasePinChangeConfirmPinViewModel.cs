/*
 * Runs the confirm-PIN step of the PIN change, which makes two service calls in a fixed order.
 * NavigateNextAsync asks for the selected teen's subscription AES key. CallWebServiceSucceed then
 * hands that key to SendPinAsync, which compares the typed PIN with EvreTor.Instance.InputPin, the
 * value saved by the set-PIN step. On a match it encodes the PIN with the key, stores the request
 * in TeenHelper.ChallengeRequest and calls UpdateSubscriptionPin; on a mismatch it goes to the
 * error screen. When that call answers with ChallengePositionsData, the positions are stored in
 * TeenHelper and the flow moves to the password screen, while any service failure also ends on the
 * error screen.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.HttpRequests.API.Encoding;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.UIComponents;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangeConfirmPinViewModel : CatBasePinViewModel
    {
        /// <summary>
        /// Each flow's subclass picks its error page; it is reached on a PIN mismatch and after
        /// either CallWebServiceFailed overload.
        /// </summary>
        protected abstract void GoToCatPinErrorScreen();
        /// <summary>
        /// Reached only after UpdateSubscriptionPin answers with challenge positions.
        /// </summary>
        protected abstract void GoToCatPasswordScreen();


        public override string PinTitleText
        {
            get => LanguageService["Message_cat_confirmpin_title", "!Confirmar PIN!", TextResource.MESSAGE];
        }
        public override string PinInfoText
        {
            get => LanguageService["Message_cat_confirmpin_info", "!Confirme o PIN numérico de 6 algarismos para a app Zeta do jovem.!", TextResource.MESSAGE];
        }
        public override string PinButtonText
        {
            get => LanguageService["Controls_cat_confirmpin_continue_button_text", "!continuar!", TextResource.CONTROLS].ToUpper();
        }

        public CatBasePinChangeConfirmPinViewModel()
        {
            BackNavigationEnable = true;
            ServiceCalled = "CA TEEN";
            // IsValid delegates to this component, so the rule for an acceptable PIN lives in
            // CustomPin, not here.
            PinComponent = MelraTia.Core.ViewModels.UIComponents.CAUIComponentFactory.CustomPin();
        }

        public override bool IsValid() => PinComponent.IsValidPIN();
        public override async Task NavigateNextAsync()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmConfirmPin, InteractionType.Button, InteractionNames.PinChange);

            ClientTorvaBexData teen = MelraTia.Core.Utils.TeenHelper.GetSelected();
            GetSubscriptionAesKeyInputData input = new GetSubscriptionAesKeyInputData
            {
                NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex
            };
            // The key comes back through CallWebServiceSucceed, which picks
            // GetSubscriptionAesKeyOutputData by its type and forwards it to SendPinAsync.
            await CallWebService(async () => await App.ServiceManager.Current.Invoke<MelraTia.Core.Services.GetSubscriptionAesKey>(input));
        }

        /// <summary>
        /// Precondition: EvreTor.Instance.InputPin must already hold the set-PIN step's value, or
        /// the comparison below fails and the error screen opens.
        /// </summary>
        public async Task SendPinAsync(MelraTia.Core.Output.GetSubscriptionAesKeyOutputData result)
        {
            // verificar se o código inserido anteriormente corresponde ao código de confirmação
            if (EvreTor.Instance.InputPin == PinComponent.InputValue)
            {
                ClientTorvaBexData teen = MelraTia.Core.Utils.TeenHelper.GetSelected();
                // One encoded token fills both the new PIN and its confirmation, because the two
                // entries were already compared on the device.
                string token = AES.Encode(result.SubscriptionAesKey, PinComponent.InputValue);
                // obter o adesaoTorvaBex
                UpdateSubscriptionPinInputData pinInput = new UpdateSubscriptionPinInputData
                {
                    NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex,
                    NewMobilePin = token,
                    NewMobilePinConfirmation = token
                };

                // Necessário para o útimo passo da operação em que enviamos esse input no desafio
                MelraTia.Core.Utils.TeenHelper.ChallengeRequest = pinInput;

                // GA
                EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.SmConfirmPin, ServiceNames.PinChange);

                // The expected answer is ChallengePositionsData, which CallWebServiceSucceed turns
                // into the move to the password screen.
                await CallWebService(async () => await App.ServiceManager.Current.Invoke<UpdateSubscriptionPin>(pinInput));
            }
            else
            {
                // GA
                EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmConfirmPin, ScreenName.PinError);

                GoToCatPinErrorScreen();
            }
        }

        /// <summary>
        /// Always allows going back; popOne is set to false on every call.
        /// </summary>
        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;
            return true;
        }

        public override void NavigateBack() => BackNavigationAction.Invoke();

        /// <summary>
        /// Outputs of any other type match no case and are ignored.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case MelraTia.Core.Output.GetSubscriptionAesKeyOutputData result:
                    await SendPinAsync(result);
                    break;
                case ChallengePositionsData challengePositions:
                    // Must be stored before navigating: the password view model's constructor
                    // reads TeenHelper.ChallengePositions, together with the request stored in
                    // SendPinAsync.
                    MelraTia.Core.Utils.TeenHelper.ChallengePositions = challengePositions;
                    GoToCatPasswordScreen();

                    // GA
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmConfirmPin, ScreenName.SmsSentSuccess);

                    break;
            }
        }

        public override void CallWebServiceFailed(ErrorData error)
        {
            // The base handling runs first; the analytics calls and the error screen then follow
            // for every failed call, whether it was the key call or the PIN update.
            base.CallWebServiceFailed(error);

            // GA
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmConfirmPin, ScreenName.PinError);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmConfirmPin, ErrorTypes.ServiceFail, ServiceNames.SetClientPin, ErrorDescription.InvalidPin);

            GoToCatPinErrorScreen();
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            // invalidateApplication is passed to the base unchanged; the rest matches the
            // ErrorData overload.
            base.CallWebServiceFailed(ex, invalidateApplication);

            // GA
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmConfirmPin, ScreenName.PinError);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmConfirmPin, ErrorTypes.ServiceFail, ServiceNames.SetClientPin, ErrorDescription.InvalidPin);

            GoToCatPinErrorScreen();
        }
    }
}
