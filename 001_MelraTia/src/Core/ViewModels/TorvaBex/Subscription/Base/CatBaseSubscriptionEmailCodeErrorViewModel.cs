/*
 * Handles the invalid email code error screen in the subscription flow. Close logs the tap, sets
 * TeenHelper.CleanCodeValue to false and dismisses the screen. TryAgain sets the flag to true,
 * refreshes the view and requests a new code by resending the selected teen's email through
 * SetClientEmail. Both paths end in the subclass's CloseFullScreen.
 */
using System;
using MelraTia.App;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.Utils;
using MelraTia.Core.Enum;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.Base
{
    public abstract class CatBaseSubscriptionEmailCodeErrorViewModel : CatBaseErrorViewModel
    {
        public override string ErrorTitle { get { return LanguageService["Message_cat_subscriptionemailcodeerror_title", "!Código Inválido!", TextResource.MESSAGE]; } }
        
        public override string ErrorInfo { get { return LanguageService["Message_cat_subscriptionemailcodeerror_info", "!O código de confirmação que inseriu não corresponde ao que foi enviado.!", TextResource.MESSAGE]; } }
        
        public override string ErrorContinueButtonText { get { return LanguageService["Controls_cat_subscriptionemailcodeerror_continue_button_text", "!reenviar novo código!", TextResource.CONTROLS].ToUpper(); } }

        protected abstract void CloseFullScreen();
        
        public override void Close()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.EmailCodeError, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailCodeError, ScreenName.EmailCode);
            TeenHelper.CleanCodeValue = false;
            CloseFullScreen();
        }
        
        /// <summary>
        /// The flag is set before UpdateView so the refreshed view already sees the new value.
        /// </summary>
        public override void TryAgain()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.EmailCodeError, InteractionType.Button, InteractionNames.ResendCode);
            TeenHelper.CleanCodeValue = true;
            UpdateView();
            RequestNewCode();
        }

        /// <summary>
        /// Because this is async void, TryAgain cannot await it and its exceptions do not reach
        /// that caller. The full screen is dismissed before the request is sent, not after it
        /// completes, and the resend reuses the email already stored on the selected teen.
        /// </summary>
        public async void RequestNewCode()
        {  
            var teen = TeenHelper.GetSelected();
            SetClientEmailInputData teenInput = new SetClientEmailInputData
            {
                ClientNumber = teen.NrClienteTorvaBex,
                Email = teen.Email,
            };

            EvreTor.Instance.AnalyticsServiceTeen.ServiceCall(ScreenContext.EmailCodeError, ServiceNames.SetClientEmail);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.EmailCodeError, ScreenName.EmailCode);
            CloseFullScreen();
            await CallWebService(async () => await ServiceManager.Current.Invoke<SetClientEmail>(teenInput), true);
        }
    }
}
