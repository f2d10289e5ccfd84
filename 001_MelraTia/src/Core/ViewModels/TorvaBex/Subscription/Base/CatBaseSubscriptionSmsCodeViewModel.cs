/*
 * Checks the SMS code in two chained service calls. SendCode stores the typed code and requests an
 * AES key; the key result returns through CallWebServiceSucceed, which encrypts the code with that
 * key and sends it as a token. A verified confirmation moves to the subclass's next page. An
 * unverified confirmation, or any service failure, logs an invalid-code error and opens the SMS
 * code error screen. SendCode must set SmsCode before the key result arrives, because the token is
 * built from it.
 */
using DorroVan;
using System;
using System.Threading.Tasks;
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

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionSmsCodeViewModel : CatBaseCodeViewModel
    {
        /// <summary>
        /// Masked in the constructor, so CodeInfo always shows the masked form.
        /// </summary>
        public string PhoneNumber;
        public string SmsCode;

        protected abstract void GoToCatSubscriptionSmsCodeError();
        protected abstract void GoToCatSubscriptionProcessNextPage();


        public override string CodeTitle => LanguageService[
            "Message_cat_smscode_title",
            "!Código!",
            TextResource.MESSAGE];

        /// <summary>
        /// Label text, a space, the masked number and a period. A null PhoneNumber leaves an empty
        /// gap, because string concatenation treats null as empty.
        /// </summary>
        public override string CodeInfo => LanguageService[
                "Message_cat_smscode_info",
                "!Insira o código de confirmação que foi enviado para o telemóvel!",
                TextResource.MESSAGE]
                                         + " " + 
                                         PhoneNumber + ".";

        public override string CodeResend => LanguageService[
            "Message_cat_smscode_resend",
            "!Reenviar novo código por sms!",
            TextResource.MESSAGE];

        public override string CodeContinueButtonText => LanguageService[
            "Controls_cat_smscode_continue_button_text",
            "!continuar!",
            TextResource.CONTROLS].ToUpper();

        public CatBaseSubscriptionSmsCodeViewModel()
        {
            // Read once from CatCache at construction, so a later change to the cached number is
            // not shown.
            PhoneNumber = TeenHelper.MaskPhoneNumber(EvreTor.Instance.CatCache.MobilePhoneNumber);
        }

        /// <summary>
        /// Stores the code and starts the key fetch. It returns once the key request finishes; the
        /// phone confirmation happens later through the callback.
        /// </summary>
        public override async Task SendCode(string code)
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmsCode, InteractionType.Button, InteractionNames.Next);
            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.SmsCode, ServiceNames.SetClientEmail);

            SmsCode = code;

            await GetSubscriptionAesKeyServiceCall();
        }

        public async Task GetSubscriptionAesKeyServiceCall()
        {
            // The key is fetched for the last subscription stored in Vault, not for the selected
            // teen's NrAdesaoTorvaBex.
            string subscriptionId = await Vault.GetLastSubscriptionAsync();

            ClientTorvaBexData teen = TeenHelper.GetSelected();

            GetSubscriptionAesKeyInputData input = new GetSubscriptionAesKeyInputData
            {
                NrAdesaoTorvaBex = subscriptionId
            };

            await CallWebService(async () => await ServiceManager.Current.Invoke<GetSubscriptionAesKey>(input));
        }

        /// <summary>
        /// Requires SmsCode to have been set by SendCode. The code is encrypted with the key from
        /// the response, and the confirmation result comes back to CallWebServiceSucceed.
        /// </summary>
        public async void ConfirmClientMobilePhoneServiceCall(GetSubscriptionAesKeyOutputData aes)
        {
            ClientTorvaBexData teen = TeenHelper.GetSelected();
            string token = AES.Encode(aes.SubscriptionAesKey, SmsCode);

            ConfirmMobilePhoneInputData teenInput = new ConfirmMobilePhoneInputData
            {
                ClientNumber = teen.NrClienteTorvaBex,
                MobilePhoneToken = token
            };

            await CallWebService(async () => await ServiceManager.Current.Invoke<ConfirmClientMobilePhone>(teenInput));
        }

        /// <summary>
        /// Logs the resend tap and the service call, then submits the selected teen's stored number
        /// to SetClientMobilePhone again.
        /// </summary>
        public override async Task RequestNewCode()
        {
            ClientTorvaBexData teen = TeenHelper.GetSelected();

            SetClientMobilePhoneInputData teenInput = new SetClientMobilePhoneInputData
            {
                ClientNumber = teen.NrClienteTorvaBex,
                MobilePhone = teen.NrTelemovel
            };

            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmsCode, InteractionType.Button, InteractionNames.ResendCode);
            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.SmsCode, ServiceNames.ResendCode);

            await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientMobilePhone>(teenInput));
        }

        /// <summary>
        /// The key result leads to the confirm call. The confirm result branches on
        /// MobilePhoneVerified. Any other output type is ignored.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConfirmMobilePhoneOutputData result when result.MobilePhoneVerified:
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsCode, ScreenName.SetPin);
                    GoToCatSubscriptionProcessNextPage();
                    break;
                case ConfirmMobilePhoneOutputData result when !result.MobilePhoneVerified:
                    EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmsCode, ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode);
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsCode, ScreenName.SmsCodeError);
                    GoToCatSubscriptionSmsCodeError();
                    break;
                case GetSubscriptionAesKeyOutputData result:
                    ConfirmClientMobilePhoneServiceCall(result);
                    break;
            }
        }

        /// <summary>
        /// Base handling runs first, then the invalid-code path. A failure of any call made from
        /// this screen therefore lands on the SMS code error screen.
        /// </summary>
        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);

            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmsCode, ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsCode, ScreenName.SmsCodeError);
            GoToCatSubscriptionSmsCodeError();
        }

        /// <summary>
        /// Exception overload. It passes invalidateApplication to the base unchanged, then takes
        /// the same invalid-code path.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);

            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmsCode, ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsCode, ScreenName.SmsCodeError);
            GoToCatSubscriptionSmsCodeError();
        }
    }
}
