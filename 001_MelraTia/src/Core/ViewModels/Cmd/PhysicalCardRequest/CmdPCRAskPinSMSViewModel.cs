/*
 * Sends the SMS code the user typed as pin_token in a CreateCardPinRequest, together with the
 * session's subscription id and the current card number. A CreateCardPinRequestOutputData result
 * logs an analytics move to the PIN success screen and navigates there. Any other result goes to
 * the base handler. IsValid limits the code to 5 to 12 characters, and NavigateNextAsync only
 * awaits the request.
 */
using System;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Language;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using meltania.Proxies.Cartoes;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest
{
    public class CmdPCRAskPinSMSViewModel : CmdBaseViewModel
    {
        private CreateCardPinRequestInputData _pinRequestInputData;
        /// <summary>
        /// Filled from the view and read both by IsValid and as pin_token, so it must hold the
        /// typed code before NavigateNextAsync runs; it stays null until set.
        /// </summary>
        public string SMSCode;

        public override string AnalyticsScreenName => AnalyticsEvents.CmdPCRAskPinSMSNav;
        public string InsertPinLabel => LanguageService["Message_cmd_pcr_askPin_insert_pin_label", "!Introduza o código de autenticação que recebeu por SMS!", TextResource.MESSAGE];
        public string RequestNewTokenButtonLabel => LanguageService["Controls_cmd_pcr_askPin_request_new_pin_button_label", "!Receber novo código por SMS!", TextResource.CONTROLS];
        public string ConfirmButtonLabel => LanguageService["Controls_cmd_pcr_askPin_confirm_button_label", "!Confirmar!", TextResource.CONTROLS].ToUpper();

        public CmdPCRAskPinSMSViewModel()
        {
            Title = LanguageService["Message_cmd_pcr_askPin_sms_title", "!Autenticação!", TextResource.MESSAGE];
            BackNavigationEnable = true;
            HelpIconVisible = false;
            HomeIconVisible = false;
        }

        public override void ViewWillAppear()
        {
            // The location id is set before the base ViewWillAppear call runs.
            EvreTor.Instance.LocationID = GetLocationIDString("pcraskpinsms");
            
            base.ViewWillAppear();
        }

        public async Task RequestAuthenticationCodeAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);

            // Stored in a field and rebuilt on every call, so pressing again sends the latest
            // SMSCode.
            _pinRequestInputData = new CreateCardPinRequestInputData
            {
                card = new CardPinRequest
                {
                    SubscriptionId = meltania.Security.CAOnlineSession.Current.SubscriptionId,
                    card_number = CardManager.Instance.CardData.NrCartao,
                    pin_token = SMSCode
                }
            };

            ServiceCalled = "CreateCardPinRequest";
            await CallWebService(async () => await ServiceManager.Current.Invoke<Core.Services.Cartoes.CreateCardPinRequest>(_pinRequestInputData), false, string.Empty);

            // Runs after the awaited call returns, whatever the result path was, so the indicator
            // shown above is cleared.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }
        
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case CreateCardPinRequestOutputData _:
                {
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CmdPCRAskPinSMSNav, AnalyticsEvents.CmdPCRAskPinSuccessNav);
                    NavigationService.GoToCmdPCRAskPinSuccess();
                    break;
                }
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        public async Task NavigateNextAsync()
        {
            await RequestAuthenticationCodeAsync();
        }

        /// <summary>
        /// Null or empty fails before Length is read, because &amp;&amp; short-circuits. For
        /// example, "1234" (4) fails, "12345" (5) passes, and a 13-character code fails.
        /// </summary>
        public bool IsValid() => !string.IsNullOrEmpty(SMSCode) && SMSCode.Length <= 12 && SMSCode.Length >= 5;
    }
}
