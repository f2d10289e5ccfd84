/*
 * Screen where the user enters a partial liquidation amount. The constructor reads the bounds from
 * DpNetCache: the minimum movement and, as the maximum, the current balance. CanNavigateNext gates
 * the continue button on the upper bound and on a positive amount. NavigateNext stores the amount
 * in the cache and routes to one of two error screens or to data confirmation. The error screens
 * and the confirmation screen read that cached amount.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using System;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation.Parcial
{
    public class DPNetPartialLiquidationSelectAmountViewModel : DPNetBaseViewModel
    {
        /// <summary>
        /// Plain fields with no change notification; CanNavigateNext is computed from them each
        /// time it is read.
        /// </summary>
        public decimal PartialLiquidationAmount;
        public decimal MinimalAmountLiquidation;
        public decimal MaxAmountLiquidation;
        public string Balance;

        public string DPNetButtonText
        {
            get => LanguageService[Language.ControlsKeys.dp_net_partial_liquidation_continue].ToUpper();
        }
        public string DPNetBalanceLabel
        {
            get => LanguageService[Language.MessageKeys.dp_net_balance];
        }

        public string DPNetTopInfoText
        {
            get => LanguageService[Language.MessageKeys.dp_net_partial_liquidation_top_info];
        }

        public string DPNetAmountInfoTextPart1
        {
            get => LanguageService[Language.MessageKeys.dp_net_partial_liquidation_amount_info];
        }

        public string Currency
        {
            get => "EUR";
        }

        public string Placeholder
        {
            get => "0";
        }

        public bool CanNavigateNext
        {
            // With a maximum of 1000, an amount of 1000 passes, while 0 or 1000.01 fail. The
            // minimum is not checked here; NavigateNext handles it.
            get => PartialLiquidationAmount <= MaxAmountLiquidation && PartialLiquidationAmount > 0;
        }

        public DPNetPartialLiquidationSelectAmountViewModel()
        {
            Title = LanguageService[Language.MessageKeys.dp_net_partial_liquidation_title];

            GetDPDetailInfo();
            MinimalAmountLiquidation = EvreTor.Instance.DpNetCache.MinimalMovementAmount;
            // The whole current balance is the largest amount allowed.
            MaxAmountLiquidation = EvreTor.Instance.DpNetCache.CurrentDPBalance;
            // Formatted once at construction, so a later balance change is not reflected in
            // Balance.
            Balance = MaxAmountLiquidation.ToAmountFormat();
        }

        public void NavigateNext()
        {
            // Stored before branching, so the value stays in the cache on the error paths as well.
            EvreTor.Instance.DpNetCache.PartialLiquidationAmount = PartialLiquidationAmount;
            // With a balance of 1000 and a minimum of 100: 1000 goes to the equals-total error,
            // and 950 leaves 50, below 100, so it goes to the invalid-amount error. 900 leaves
            // exactly 100, which is not below the minimum, so it goes on to confirmation.
            if (PartialLiquidationAmount == MaxAmountLiquidation)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetPartialLiquidationNav, Utils.AnalyticsEvents.DPNetPartialLiquidationErrorNav);
                NavigationService.GoToDPNetPartialLiquidationEqualsTotalError();
            }
            else if (MaxAmountLiquidation - PartialLiquidationAmount < MinimalAmountLiquidation)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetPartialLiquidationNav, Utils.AnalyticsEvents.DPNetPartialLiquidationErrorNav);
                NavigationService.GoToDPNetPartialLiquidationInvalidAmountError();
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetPartialLiquidationNav, Utils.AnalyticsEvents.DPNetPartialLiquidationDataConfirmationNav);
            NavigationService.GoToDpNetPartialLiquidationDataConfirmation();
        }
        }

        public override void ShowHelp()
        {
            string TitleInfo = LanguageService[Language.MessageKeys.dp_net_select_amount_info_title];
            string ContentInfo = LanguageService[Language.MessageKeys.dp_net_select_amount_info_description];
            EvreTor.Instance.AnalyticsService.NavigateToScreen(Utils.AnalyticsEvents.DPNetDeadlineConfigurationNav, Utils.AnalyticsEvents.DPNetDeadlineConfigurationHelpNav);
            NavigationService.ShowInformationPopup(TitleInfo, ContentInfo,
            LanguageService[Language.ControlsKeys.Label_btnFechar].ToUpper(), true);
        }
    }
}
