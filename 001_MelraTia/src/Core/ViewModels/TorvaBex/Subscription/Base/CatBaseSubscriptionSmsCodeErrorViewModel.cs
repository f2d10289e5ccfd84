/*
 * Error screen shown when the SMS code does not match. Its resend action submits the selected
 * teen's client number and stored mobile number to SetClientMobilePhone. The result goes through
 * the base class's CallWebService handling, because this class overrides no callback.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionSmsCodeErrorViewModel : CatBaseErrorViewModel
    {
        public override string ErrorTitle => LanguageService[
            "Message_cat_subscriptionsmscodeerror_title",
            "!Código Inválido!",
            TextResource.MESSAGE];

        public override string ErrorInfo => LanguageService[
            "Message_cat_subscriptionsmscodeerror_info",
            "!O código de confirmação que inseriu não corresponde ao que foi enviado.!",
            TextResource.MESSAGE];

        public override string ErrorContinueButtonText => LanguageService[
            "Controls_cat_subscriptionsmscodeerror_continue_button_text",
            "!reenviar novo código!",
            TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// Builds the same request as RequestNewCode on the SMS code screen, but logs only a
        /// service call under the SmsCodeError context, with no interaction event.
        /// </summary>
        public async void RequestNewCode()
        {
            ClientTorvaBexData teen = TeenHelper.GetSelected();

            SetClientMobilePhoneInputData teenInput = new SetClientMobilePhoneInputData
            {
                ClientNumber = teen.NrClienteTorvaBex,
                MobilePhone = teen.NrTelemovel
            };

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.SmsCodeError, ServiceNames.SetClientPhone);
            
            await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientMobilePhone>(teenInput));
        }
    }
}
