/*
 * Confirms the teen app PIN and saves it on the server in two service calls. NavigateNextAsync
 * reads the last subscription number from the Vault and asks for that subscription's AES key. The
 * reply reaches CallWebServiceSucceed, which passes it to SendPinAsync. SendPinAsync compares the
 * typed PIN with EvreTor.Instance.InputPin and, if they match, sends the encoded PIN through
 * SetClientPin. A mismatch or any failed call opens the different-PIN error screen. Subclasses
 * choose the real destinations through the two abstract methods.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Framework.Utils;
using MelraTia.App;
using MelraTia.Core.HttpRequests.API.Encoding;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.UIComponents;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionConfirmPinViewModel : CatBasePinViewModel
    {
        /// <summary>
        /// Each flow subclass implements these to pick its own error screen and next page.
        /// </summary>
        public abstract void GoToCatSubscriptionDifferentPinError();
        public abstract void GoToCatSubscriptionProcessNextPage();
        public override string PinTitleText => LanguageService["Message_cat_confirmpin_title", "!Confirmar PIN!", TextResource.MESSAGE];
        public override string PinInfoText => LanguageService["Message_cat_confirmpin_info", "!Confirme o PIN numérico de 6 algarismos para a app CA Teen do jovem.!", TextResource.MESSAGE];
        public override string PinButtonText => LanguageService["Controls_cat_confirmpin_continue_button_text", "!continuar!", TextResource.CONTROLS].ToUpper();

        public CatBaseSubscriptionConfirmPinViewModel()
        {
            BackNavigationEnable = true;
            ServiceCalled = "CA TEEN";
            PinComponent = CAUIComponentFactory.CustomPin();
        }

        /// <summary>
        /// Checks only the PIN's own format through the component. Whether it matches the earlier
        /// PIN is decided later, in SendPinAsync, after the key has been fetched.
        /// </summary>
        public override bool IsValid() => PinComponent.IsValidPIN();

        public override async Task NavigateNextAsync()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.ConfirmPin, InteractionType.Button, InteractionNames.Next);

            ClientTorvaBexData teen = TeenHelper.GetSelected();

            var subscriptionId = await Vault.GetLastSubscriptionAsync();

            var input = new GetSubscriptionAesKeyInputData()
            {
                NrAdesaoTorvaBex = subscriptionId
            };

            // The key is not returned here. The result goes to CallWebServiceSucceed, and failures
            // go to the CallWebServiceFailed overloads.
            await CallWebService(async () => await ServiceManager.Current.Invoke<GetSubscriptionAesKey>(input), true);
        }

        public async Task SendPinAsync(GetSubscriptionAesKeyOutputData result)
        {
            // Exact string comparison. With InputPin "123456", typing "123456" goes on to
            // encoding, while "123465" skips every service call and opens the error screen.
            if (EvreTor.Instance.InputPin == PinComponent.InputValue)
            {
                ClientTorvaBexData teen = TeenHelper.GetSelected();

                // The PIN is sent only as a token encoded with the subscription key. The same
                // token fills both fields because the match was already checked on the device.
                string token = AES.Encode(result.SubscriptionAesKey, PinComponent.InputValue);

                var pinInput = new SetClientPinInputData()
                {
                    NrClienteTorvaBex = teen.NrClienteTorvaBex,
                    NewMobilePin = token,
                    NewMobilePinConfirmation = token
                };

                EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.ConfirmPin, ServiceNames.SetClientPin);

                await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientPin>(pinInput), true);
            }
            else
            {
                EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ConfirmPin, ScreenName.PinError);
                EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.ConfirmPin, ErrorTypes.ServiceFail, ServiceNames.SetClientPin, ErrorDescription.InvalidPin);
                GoToCatSubscriptionDifferentPinError();
            }
        }

        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;
            return true;
        }

        /// <summary>
        /// Picks the next step from the output's runtime type. Output of any other type does
        /// nothing.
        /// </summary>
        public override async void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case GetSubscriptionAesKeyOutputData result:
                    await SendPinAsync(result);
                    break;
                // SetClientPin is the only other call this screen makes, so SucessData here means
                // the PIN was saved and the process moves on.
                case SucessData data:
                    GoToCatSubscriptionProcessNextPage();
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ConfirmPin, ScreenName.TeenEmail);
                    break;
            }
        }

        /// <summary>
        /// The base handling runs first. Any failure, whether of the key request or of
        /// SetClientPin, is then logged as an invalid SetClientPin and leads to the different-PIN
        /// error screen.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ConfirmPin, ScreenName.PinError);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.ConfirmPin, ErrorTypes.ServiceFail, ServiceNames.SetClientPin, ErrorDescription.InvalidPin);
            GoToCatSubscriptionDifferentPinError();
        }

        /// <summary>
        /// Same routing for failures reported as ErrorData instead of an exception.
        /// </summary>
        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.ConfirmPin, ScreenName.PinError);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.ConfirmPin, ErrorTypes.ServiceFail, ServiceNames.SetClientPin, ErrorDescription.InvalidPin);
            GoToCatSubscriptionDifferentPinError();
        }
    }
}
