/*
 * Second PIN entry step of the virtual card request. The constructor captures the PIN typed on the
 * set-PIN screen from EvreTor.Instance.InputPin. ConfirmAsync compares it with the newly typed
 * value; on a mismatch it shows an alert whose OK goes back to the set-PIN screen. Otherwise it
 * builds a PIN block from the stored PIN, the cached virtual card number and the environment's
 * key, and sends SetCardPin without service UI. A successful reply with HasError opens the error
 * screen; otherwise the completion screen opens.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Proxies.CardWallets;
using MelraTia.App;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Language;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.CardWallet;
using xpSetPINXMR;
using EventHandler = System.EventHandler;

namespace MelraTia.Core.ViewModels.Cmd.VirtualCardRequest.CmdVCRPin
{
    public class CmdVCRConfirmPinViewModel : CwBasePinViewModel
    {
        public EventHandler OnPinFilled;

        public override string AnalyticsScreenName => AnalyticsEvents.CmdVCRConfirmPinNav;
        public override string SubtitleText => LanguageService["Message_cmd_vcr_cp_subtitle", "!Confirmar PIN!", TextResource.MESSAGE];
        public override string DescriptionText => LanguageService["Message_cmd_vcr_cp_info", "!Confirme o PIN para o!", TextResource.MESSAGE];
        public override string DescriptionBoldText => LanguageService["Message_cmd_vcr_cp_infobold", "!Cartão virtual!", TextResource.MESSAGE];

        /// <summary>
        /// Captured once at construction, so later changes to InputPin are not seen here.
        /// </summary>
        private readonly string _inputPin;

        public CmdVCRConfirmPinViewModel()
        {
            Title = LanguageService["Message_cmd_vcr_spcp_title", "!Cartão virtual!", TextResource.MESSAGE];
            _inputPin = EvreTor.Instance.InputPin;
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("vcrconfirmpin");
            base.ViewWillAppear();
        }

        /// <summary>
        /// async void wrapper so the base navigation hook can start the asynchronous confirm.
        /// </summary>
        public override async void NavigateNext()
        {
            await ConfirmAsync();
        }

        public async Task ConfirmAsync()
        {
            // The comparison and the mismatch alert run only when a PIN was stored.
            if (!string.IsNullOrEmpty(_inputPin))
            {
                var goToSetPin = new Action(() =>
                {
                    EvreTor.Instance.AnalyticsService.BackPressed(AnalyticsScreenName);
                    NavigationService.GoBack();
                });
                // Ordinal comparison needs an exact character match: "1234" against "1243" is a
                // mismatch.
                var pinsAreMatch = string.Compare(_inputPin, PinComponent.InputValue, StringComparison.Ordinal) == 0;
                if (!pinsAreMatch)
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    var text = LanguageService["Message_cmd_cp_pinmismatch",
                        "!O PIN introduzido não é válido. Por favor reintroduza o PIN.!", TextResource.MESSAGE];
                    // The alert action records a back press and returns to the set-PIN screen so
                    // the user can re-enter the PIN.
                    EvreTor.Instance.AlertsService.ShowAlert(string.Empty, text, "OK",
                        goToSetPin, true);
                    return;
                }
            }

            EvreTor.Instance.AlertsService.ShowServiceProcessing();
            var cardNumber = EvreTor.Instance.CmdVCRCache.VirtualCardNumber;
            // The PIN block is built from the stored PIN, which equals the typed one at this
            // point.
            var pinblock = new Execute().GeneratePINBLock(_inputPin, cardNumber, AlriTo.Core.Utils.Environment.GetCwPinKey());
            var input = new SetCardPinInputData
            {
                Card = new SetCardPinCard
                {
                    CardNumber = cardNumber,
                    Pin = pinblock
                }
            };

            await CallWebServiceWithoutUi(
                async () => await ServiceManager.Current.Invoke<global::MelraTia.Core.Services.CardWallets.SetCardPin>(input));
            // Hides the spinner after the awaited call, whatever navigation the success handler
            // has already started.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        public override void CallWebServiceSucceed(DorroVan.OutputData output)
        {
            switch (output)
            {
                // Only SetCardPinOutputData is handled; any other output is ignored and is not
                // passed to the base handler.
                case SetCardPinOutputData result:
                    if (result.HasError)
                    {
                        NavigationService.GoToCmdAuthenticatedUnspecifiedError();
                    }
                    else
                    {
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(
                            AnalyticsEvents.CmdVCRAssociateNav, AnalyticsEvents.CmdVCRCompleteNav);
                        NavigationService.GoToCmdVCRComplete();
                    }

                    break;
            }
        }
    }
}
