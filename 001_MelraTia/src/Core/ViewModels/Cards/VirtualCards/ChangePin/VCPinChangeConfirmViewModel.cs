/*
 * Confirms a new virtual-card PIN, the second step after the set screen. The constructor reads the
 * first PIN from EvreTor.Instance.InputPin, and ConfirmAsync compares it with the PIN typed here.
 * A mismatch shows an alert and goes back. A match builds a PIN block and calls
 * SetCardPinWithChallenge. A ChallengePositionsData response opens the challenge screen, which
 * calls CallTransactionWebService again with the challenge data and the stored _setCardPinInput,
 * then hands the result back to CallWebServiceSucceed. A SucessData result opens the completion
 * screen.
 */
using System.Threading.Tasks;

using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;
using MelraTia.App;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using System;
using MelraTia.Core.ViewModels.CardWallet;
using meltania.Proxies.Cartoes;
using DorroVan;
using xpSetPINXMR;

namespace MelraTia.Core.ViewModels.Cards.VirtualCards.ChangePin
{
    public class VCPinChangeConfirmViewModel : CwBasePinViewModel
    {
        #region ANALYTICS

        public override string AnalyticsScreenName => AnalyticsEvents.VCPinChangeConfirmNav;

        #endregion

        public override string SubtitleText => LanguageService["Message_vc_pc_confirm_subtitle", "!Confirmar PIN!", Language.TextResource.MESSAGE];
        public override string DescriptionText => LanguageService["Message_vc_pc_confirm_description", "!Confirme o novo PIN para o seu!", Language.TextResource.MESSAGE];
        public override string DescriptionBoldText => LanguageService["Message_vc_pc_confirm_descriptionBold", "!Cartão virtual!", Language.TextResource.MESSAGE];

        /// <summary>
        /// Read once in the constructor, so the set screen must store InputPin before it navigates
        /// here.
        /// </summary>
        private readonly string _inputPin;
        /// <summary>
        /// Kept so that the call repeated after the challenge sends exactly the same card and PIN
        /// block.
        /// </summary>
        private SetCardPinWithChallengeInputData _setCardPinInput;
        public VCPinChangeConfirmViewModel()
        {
            Title = LanguageService["Message_vc_pc_confirm_title", "!Alterar PIN!", Language.TextResource.MESSAGE];
            _inputPin = EvreTor.Instance.InputPin;
        }
        /// <summary>
        /// The Task from ConfirmAsync is started and not awaited.
        /// </summary>
        public override void NavigateNext() => ConfirmAsync();
        public async Task<OutputData> CallTransactionWebService(AlriTo.Core.Data.InputData input, AlriTo.Core.Data.ChallengeData challengeData = null)
        {
                return await ServiceManager.Current.Invoke<SetCardPinWithChallenge>(input, challengeData);
        }
        /// <summary>
        /// Passed to the challenge screen as its ChallengeFinish callback, so a retry needs only
        /// the challenge data.
        /// </summary>
        public async Task<OutputData> CallTransactionWebService(AlriTo.Core.Data.ChallengeData challengeData = null)
        {
            return await CallTransactionWebService(_setCardPinInput, challengeData);
        }
        public void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            // Receives the challenge positions from the first response. CallWebServiceSucceed is
            // passed as the callback for the retried call's result.
            NavigationService.GoToChallenge(output as ChallengePositionsData, new ChallengeFinish(CallTransactionWebService), ChallengeBackAction, CallWebServiceSucceed,
                true, null, null, null, true);
        }
        public void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }
        #region PRIVATE METHODS

        private async Task ConfirmAsync()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing("");
            // Defenition of Actions
            Action goToSetPin = () =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CardsNav, AnalyticsEvents.VCPinChangeSetNav);
                NavigationService.GoBack();
            };
            //Check if pins are the same
            var pinsAreMatch = string.Compare(_inputPin, PinComponent.InputValue, StringComparison.Ordinal) == 0;

            // The processing indicator is hidden before the alert. The alert's action records
            // analytics and goes back to the set screen.
            if (!pinsAreMatch)
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                //A confirmation text
                string text = LanguageService["Message_vc_pc_pinmismatch", "!O PIN introduzido não é válido. Por favor reintroduza o PIN.!", Language.TextResource.MESSAGE];
                string confirmText = LanguageService["Message_vc_pc_pinmismatch_confirm", "!OK!", Language.TextResource.MESSAGE];
                //alert indicating that the pins don't match
                EvreTor.Instance.AlertsService.ShowAlert(string.Empty, text, confirmText, goToSetPin, true);
                return;
            }

            try
            {
                //Get current card
                var currentCard = CardManager.Instance.CardData;
                //Generate pin block
                var Sec = new xpSetPINXMR.Execute();
                // The PIN block is made from the stored first PIN, the virtual card number and the
                // key returned by the environment.
                var pinblock = Sec.GeneratePINBLock(_inputPin, currentCard.NrCartaoVirtual, AlriTo.Core.Utils.Environment.GetCwPinKey());
                //Assign service parameters
                SetCardPinWithChallengeCard card = new SetCardPinWithChallengeCard()
                {
                    CardNumber = currentCard.NrCartaoVirtual,
                    Pin = pinblock
                };

                _setCardPinInput = new SetCardPinWithChallengeInputData()
                {
                    Card = card
                };
                //Request call to update the pin service
                ServiceCalled = nameof(SetCardPinWithChallenge);
                await CallWebService(async () => await CallTransactionWebService(_setCardPinInput), true, "");
            }
            catch(Exception)
            { }
            // Runs after the call completes or an exception is caught, so the indicator is hidden
            // on both paths.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        #endregion
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ChallengePositionsData _challenge:
                    {
                        CallWebServiceSucceedWithChallenge(output);
                        break;
                    }
                case SucessData _:
                    {
                        Console.WriteLine("Success data reached");
                        EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.CwChangePin);
                        // Navigate
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.CwChangePinCompleteNav);
                        NavigationService.GoToVCChangePinComplete();
                        break;
                    }
                // Any other output type is ignored here.
                default:
                    {
                        break;
                    }
            }
        }
        public override void CallWebServiceFailed(ErrorData error)
        {
            switch (error.Type)
            {
                // Unexpected errors open a dedicated error screen. All other error types use the
                // base handling.
                case ErrorType.Unexpected:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.CwAuthenticationErrorNav);
                    NavigationService.GoToCmdAuthenticatedUnspecifiedError();
                    break;
                default:
                    base.CallWebServiceFailed(error);
                    break;
            }
        }
    }
}
