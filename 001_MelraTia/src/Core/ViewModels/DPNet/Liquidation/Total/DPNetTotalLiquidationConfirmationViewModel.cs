/*
 * Sends the total liquidation request for the whole deposit balance. ViewWillAppear resets
 * LiquidationAmount to CurrentDPBalance on each appearance, replacing the value the base
 * constructor picked. NavigateNext builds the input, keeps it in _inputData and calls the service
 * through CallWebService. A challenge response opens the challenge screen, which retries through
 * the parameterless overload with the stored input. A LiquidacaoTotalOutputData sets
 * IsTotalLiquidation in the cache before opening the completion screen. That screen's ViewDidLoad
 * uses the flag to show the balance as the liquidated amount.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Language;
using MelraTia.Core.Services.DPNet;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation.Total
{
    public class DPNetTotalLiquidationConfirmationViewModel : DPNetBaseLiquidationConfirmationViewModel
    {
        private LiquidacaoTotalInputData _inputData;
        /// <summary>
        /// The base constructor runs first and picks an amount; this constructor then only sets the
        /// title.
        /// </summary>
        public DPNetTotalLiquidationConfirmationViewModel(): base()
        {
            Title = LanguageService[Language.MessageKeys.dp_net_total_liquidation_title];
        }
        
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            var cache = EvreTor.Instance.DpNetCache;
            // With a balance of 800 and a cached partial of 50, the screen shows 800 here whatever
            // the base chose.
            LiquidationAmount = cache.CurrentDPBalance;
            RaiseAllPropertiesChanged();
        }

        public override async Task NavigateNext()
        {
            AlertsService.ShowServiceProcessing("");
            // Rebuilt on every tap, always for the cached current balance.
            _inputData = new LiquidacaoTotalInputData()
            {
                ContaDP = DPNet.NrConta,
                NrDoAssociada = DPNet.ContaAssociada,
                MontanteLiquidacaoTotal = EvreTor.Instance.DpNetCache.CurrentDPBalance,
                SubscriptionId = EvreTor.Instance.CurrentSubscription
            };
            try
            {
                await CallWebService(async () => await CallTotalLiquidationWebService(_inputData), false, "");
            }
            catch (Exception ex)
            {
                // On an exception, only the processing indicator is hidden and the user stays on
                // this screen.
                EvreTor.Instance.AlertsService.HideServiceProcessing();
            }
        }
        
        public async Task<OutputData> CallTotalLiquidationWebService(LiquidacaoTotalInputData input, ChallengeData challengeData = null)
        {
            return await ServiceManager.Current.Invoke<LiquidacaoTotal>(input, challengeData);
        }

        /// <summary>
        /// This overload matches the challenge screen's callback and resends the stored _inputData
        /// with the challenge data.
        /// </summary>
        public virtual async Task<OutputData> CallTotalLiquidationWebService(ChallengeData challengeData = null)
        {
            return await CallTotalLiquidationWebService(_inputData, challengeData);
        }

        public virtual void ChallengeBackAction()
        {
            NavigationService.GoBack();
        }

        public virtual void CallWebServiceSucceedWithChallenge(OutputData output)
        {
            var chal = output as ChallengePositionsData;
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetDataConfirmationNav, Utils.AnalyticsEvents.DPNetChallengeNav);
            // Uses a message key of its own for the total flow, separate from the partial flow's
            // challenge message.
            var challengeMessage = LanguageService.GetText(Language.MessageKeys.dp_net_optional_challenge_message_TotalLiquidation);
            // CallWebServiceSucceed is the success callback, so the answer after a challenge goes
            // through the same switch.
            NavigationService.GoToChallenge(chal, CallTotalLiquidationWebService, ChallengeBackAction, CallWebServiceSucceed, true, null, null, challengeMessage, false);
        }
        
        public override async void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);
            switch (output)
            {
                case ChallengePositionsData _:
                    CallWebServiceSucceedWithChallenge(output);
                    break;
                case Core.Output.DPNet.LiquidacaoTotalOutputData _:
                    // Unlike the partial flow, the cached balance is not updated from the
                    // response. The flag set next makes the completion screen show
                    // CurrentDPBalance.
                    BalanceManager.RemoveEntryForAccount(AccountsManager.SelectedAccount.AccountNumber);
                    EvreTor.Instance.DpNetCache.IsTotalLiquidation = true;
                    NavigationService.GoToDpNetTotalLiquidationComplete();
                    break;
            }
        }

        public override void GoToLiquidationCompleteOnSuccess()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetDeadlineConfigurationNav, Utils.AnalyticsEvents.DPNetDeadlineConfigurationHelpNav);
            // Sets the same flag as the success path, so the completion screen shows the balance
            // in both cases.
            EvreTor.Instance.DpNetCache.IsTotalLiquidation = true;
            NavigationService.GoToDpNetTotalLiquidationComplete();
        }

        public override void ShowHelp()
        {
            string TitleInfo = LanguageService.GetText(Language.MessageKeys.dp_net_infotitle);
            // The help text key depends on whether the deposit is DPNet.
            string ContentInfo = EvreTor.Instance.DpNetCache.IsDPNet
                ? LanguageService.GetText(Language.MessageKeys.dp_net_info_total_liquidation)
                : LanguageService.GetText(Language.MessageKeys.dp_net_super_info_total_liquidation);
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetDeadlineConfigurationNav, Utils.AnalyticsEvents.DPNetDeadlineConfigurationHelpNav);
            NavigationService.ShowInformationPopup(TitleInfo, ContentInfo,
                LanguageService[Language.ControlsKeys.Label_btnFechar].ToUpper(), true);
        }
    }
}
