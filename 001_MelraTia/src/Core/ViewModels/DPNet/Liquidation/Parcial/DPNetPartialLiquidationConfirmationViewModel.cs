/*
 * Sends the partial liquidation request for the cached amount and routes the response.
 * NavigateNext shows a processing indicator, builds the input and keeps it in _inputData, then
 * invokes the service through CallWebService. The response comes back to CallWebServiceSucceed. A
 * challenge response opens the challenge screen with the parameterless overload, which resends the
 * stored input together with the challenge data. Its answer returns to the same
 * CallWebServiceSucceed. A LiquidacaoParcialOutputData updates the cached balance and opens the
 * completion screen.
 */
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Services.DPNet;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Base;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation.Parcial
{
    public class DPNetPartialLiquidationConfirmationViewModel : DPNetBaseLiquidationConfirmationViewModel
    {
        /// <summary>
        /// Kept between calls so that the retry after a challenge sends exactly the same request.
        /// </summary>
        LiquidacaoParcialInputData _inputData;
		
        public DPNetPartialLiquidationConfirmationViewModel()
        {
            Title = LanguageService[Language.MessageKeys.dp_net_partial_liquidation_title];
        }
        public override async Task NavigateNext()
        {
            AlertsService.ShowServiceProcessing("");
            await CallPartialLiquidation();
        }

        public async Task CallPartialLiquidation()
        {
            _inputData = new LiquidacaoParcialInputData()
            {
                ContaDP = DPNet.NrConta,
                NrDoAssociada = DPNet.ContaAssociada,
                MontanteLiquidacaoParcial = EvreTor.Instance.DpNetCache.PartialLiquidationAmount,
                SubscriptionId = EvreTor.Instance.CurrentSubscription

            };
            try
            {
                await CallWebService(async () => await CallPartialLiquidationWebService(_inputData), false, "");
            }
            catch (Exception ex)
            {
                // On an exception, only the processing indicator is hidden. No navigation or
                // message follows, so the user stays on this screen.
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }

        public async Task<OutputData> CallPartialLiquidationWebService(LiquidacaoParcialInputData input, ChallengeData challengeData = null)
        {
            // challengeData is null on the first attempt and is filled only when the challenge
            // screen retries.
            return await ServiceManager.Current.Invoke<LiquidacaoParcial>(input, challengeData);
        }

        /// <summary>
        /// This overload matches the callback that GoToChallenge expects and reuses _inputData.
        /// </summary>
        public virtual async Task<OutputData> CallPartialLiquidationWebService(ChallengeData challengeData = null)
        {
            return await CallPartialLiquidationWebService(_inputData, challengeData);
        }

        public virtual void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        public virtual void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var chal = output as ChallengePositionsData;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetDataConfirmationNav, Utils.AnalyticsEvents.DPNetChallengeNav);

            var challengeMessage = LanguageService.GetText(Language.MessageKeys.dp_net_optional_challenge_message);
            // CallWebServiceSucceed is passed as the success callback, so the response that
            // follows a challenge goes through the same switch.
            NavigationService.GoToChallenge(chal, CallPartialLiquidationWebService, ChallengeBackAction, CallWebServiceSucceed, true, null, null, challengeMessage, false);
        }

        public override async void CallWebServiceSucceed(OutputData output)
        {
            // The base handler runs first. Output types other than the two cases below get no
            // further handling here.
            base.CallWebServiceSucceed(output);
            switch (output)
            {
                case ChallengePositionsData _:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case Core.Output.DPNet.LiquidacaoParcialOutputData output2:
                    // Drops the selected account's BalanceManager entry and replaces the cached DP
                    // balance with SaldoContabilistico from the response before navigating. The
                    // completion screen can then read the new figure.
                    BalanceManager.RemoveEntryForAccount(AccountsManager.SelectedAccount.AccountNumber);
                    EvreTor.Instance.DpNetCache.CurrentDPBalance = output2.SaldoContabilistico;
                    NavigationService.GoToDpNetPartialLiquidationComplete();
                    break;
            }
        }

		/// <summary>
		/// Logs the move and navigates without calling the service or changing the cache.
		/// </summary>
		public override void GoToLiquidationCompleteOnSuccess()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetPartialLiquidationDataConfirmationNav, Utils.AnalyticsEvents.DPNetPartialLiquidationCompleteNav);
            NavigationService.GoToDpNetPartialLiquidationComplete();
        }
        public override void ShowHelp()
        {
            string TitleInfo = LanguageService.GetText(Language.MessageKeys.dp_net_infotitle);
            string ContentInfo = "";
            // The popup text depends on IsDPNet; the close button label is upper-cased like the
            // other buttons.
            if (EvreTor.Instance.DpNetCache.IsDPNet)
            {
                ContentInfo = LanguageService.GetText(Language.MessageKeys.dp_net_info_partial_liquidation);
            }
            else
            {
                ContentInfo = LanguageService.GetText(Language.MessageKeys.dp_net_super_info_partial_liquidation);
            }
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetPartialLiquidationDataConfirmationNav, Utils.AnalyticsEvents.DPNetPartialLiquidationDataConfirmationHelpNav);
            NavigationService.ShowInformationPopup(TitleInfo, ContentInfo, LanguageService[Language.ControlsKeys.Label_btnFechar].ToUpper(), true);
        }
    }
}
