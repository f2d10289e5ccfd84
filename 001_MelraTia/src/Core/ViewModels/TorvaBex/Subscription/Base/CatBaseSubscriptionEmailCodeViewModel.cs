/*
 * Verifies the confirmation code the user received by email, using two chained service calls.
 * SendCode stores the code in _emailCode and requests the subscription's AES key. When
 * CallWebServiceSucceed receives the key output, it encrypts the stored code with that key and
 * sends ConfirmClientEmail. The confirm output then leads to the next page if EmailVerified is
 * true and to the error page otherwise. CallWebServiceSucceed acts only on these two output types,
 * so any other success output is ignored. A failure of any call is logged as an invalid code and
 * leads to the same error page.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.Utils;
using DorroVan;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Framework.Utils;
using MelraTia.Core.HttpRequests.API.Encoding;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionEmailCodeViewModel : CatBaseCodeViewModel
    {
        public override string CodeTitle { get { return LanguageService["Message_cat_emailcode_title", "!Código!", TextResource.MESSAGE]; } }
        
        public override string CodeInfo { get { return LanguageService["Message_cat_emailcode_info", "!Insira o código de confirmação que foi enviado para o e-mail para concluir a autenticação do e-mail indicado.!", TextResource.MESSAGE]; } }
        
        public override string CodeResend { get { return LanguageService["Message_cat_emailcode_resend", "!Reenviar novo código por email!", TextResource.MESSAGE]; } }
        
        public override string CodeContinueButtonText { get { return LanguageService["Controls_cat_emailcode_continue_button_text", "!continuar!", TextResource.CONTROLS].ToUpper(); } }

        /// <summary>
        /// Holds the entered code between SendCode and the arrival of the AES key. A second
        /// SendCode before the key arrives overwrites it, so the latest code is the one encrypted.
        /// </summary>
        private string _emailCode;

        protected abstract void GoToCatSubscriptionEmailCodeError();
        protected abstract void GoToCatSubscriptionProcessNextPage();

        public async Task GetSubscriptionAesKeyServiceCall()
        {  
            var teen = TeenHelper.GetSelected();
            // The key is requested for the last subscription id held in Vault, not for the
            // selected teen.
            var subscriptionId = await Vault.GetLastSubscriptionAsync();
            GetSubscriptionAesKeyInputData input = new GetSubscriptionAesKeyInputData
            {
                NrAdesaoTorvaBex = subscriptionId,
            };

            await CallWebService(async () => await ServiceManager.Current.Invoke<GetSubscriptionAesKey>(input), true);
        }

        /// <summary>
        /// Called from CallWebServiceSucceed, which cannot await it. The code is encrypted with the
        /// returned subscription key, and the resulting token replaces the plain code in the
        /// request.
        /// </summary>
        public async void ConfirmClientEmailServiceCall(GetSubscriptionAesKeyOutputData aes)
        {  
            var teen = TeenHelper.GetSelected();
            var token = AES.Encode(aes.SubscriptionAesKey, _emailCode);
            ConfirmClientEmailInputData teenInput = new ConfirmClientEmailInputData
            {
                ClientNumber = teen.NrClienteTorvaBex,
                EmailToken = token,
            };

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.EmailCode, ServiceNames.SubmitCode);
            await CallWebService(async () => await ServiceManager.Current.Invoke<ConfirmClientEmail>(teenInput), true);
        }

        public override async Task SendCode(string code)
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.EmailCode, InteractionType.Button, InteractionNames.Next);
            _emailCode = code;
            // Only the key request is made here; the confirm call follows from
            // CallWebServiceSucceed when the key output arrives.
            await GetSubscriptionAesKeyServiceCall();
        }
        
        public override async Task RequestNewCode()
        {  
            var teen = TeenHelper.GetSelected();
            SetClientEmailInputData teenInput = new SetClientEmailInputData
            {
                ClientNumber = teen.NrClienteTorvaBex,
                Email = teen.Email,
            };

            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.EmailCode, InteractionType.Button, InteractionNames.ResendCode);
            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.EmailCode, ServiceNames.SetClientEmail);
            await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientEmail>(teenInput), true);
        }

        /// <summary>
        /// The type of the output tells which step of the chain has just finished, so one callback
        /// serves both calls.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is ConfirmClientEmailOutputData confirmOutput)
            {
                if (confirmOutput.EmailVerified)
                {
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailCode, ScreenName.Documentation);
                    GoToCatSubscriptionProcessNextPage();
                }
                else
                {
                    EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.EmailCode, ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode);
                    EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailCode, ScreenName.EmailCodeError);
                    GoToCatSubscriptionEmailCodeError();
                }
            }
            else if (output is GetSubscriptionAesKeyOutputData aesOutput)
            {
                ConfirmClientEmailServiceCall(aesOutput);
            }
        }

        /// <summary>
        /// Both failure overloads run the base handling first, then log SubmitCode as an invalid
        /// code. This happens even when the call that failed was the key request or a resend.
        /// </summary>
        public override void CallWebServiceFailed(ErrorData error)
        {
            base.CallWebServiceFailed(error);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.EmailCode, ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailCode, ScreenName.EmailCodeError);
            GoToCatSubscriptionEmailCodeError();
        }

        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            base.CallWebServiceFailed(ex, invalidateApplication);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.EmailCode, ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailCode, ScreenName.EmailCodeError);
            GoToCatSubscriptionEmailCodeError();
        }
    }
}
