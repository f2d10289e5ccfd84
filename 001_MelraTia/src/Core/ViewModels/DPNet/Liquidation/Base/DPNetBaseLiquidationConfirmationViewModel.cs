/*
 * Base for the review screen shown before a liquidation request is sent. The constructor decides
 * which amount to display. ViewDidLoad builds the deposit detail list. Subclasses send the request
 * and handle navigation once it succeeds.
 */
using MelraTia.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelraTia.App;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation.Base
{
    public abstract class DPNetBaseLiquidationConfirmationViewModel : DPNetBaseViewModel
    {
        public List<(string Key, string Value)> InfoList;

        public string DPNetTopAccountLabel
        {
            get => LanguageService[Language.MessageKeys.dp_net_liquidation_top_account_label];
        }

        public string DPNetTopAmountLabel
        {
            get => LanguageService[Language.MessageKeys.dp_net_liquidation_top_amount_label];
        }

        public string DPNetButtonText
        {
            get => LanguageService[Language.ControlsKeys.dp_net_liquidation_continue].ToUpper();
        }
        public decimal LiquidationAmount { get; set; }
        
        public DPNetBaseLiquidationConfirmationViewModel()
        {
            var cache = EvreTor.Instance.DpNetCache;
            // A cached partial amount of zero means none was entered, so the whole current balance
            // is used instead.
            var partialLiquidationValue = cache.PartialLiquidationAmount != decimal.Zero ? cache.PartialLiquidationAmount : cache.CurrentDPBalance;
            // Runs before DPNet.LevantamentoMinimo is read on the next line.
            GetDPDetailInfo();
            var minimumPartialLiquidationAmount = DPNet.LevantamentoMinimo;
            // With a balance of 1000 and a minimum of 100, a cached partial of 50 shows 1000, the
            // whole balance. A cached partial of 300 shows 300 unchanged.
            LiquidationAmount = partialLiquidationValue < minimumPartialLiquidationAmount ? cache.CurrentDPBalance : partialLiquidationValue;
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            
            // Only the associated account, dates and term go in the list; the amount is bound
            // separately through LiquidationAmount beside the top labels.
            InfoList = new List<(string Key, string Value)>()
            {
                (Key: LanguageService[Language.MessageKeys.dp_net_liquidation_account_label], Value: DPNet.ContaAssociada),
                (Key: LanguageService[Language.MessageKeys.dp_net_liquidation_constitution_date_label], Value: DPNet.DataAbertura.ToString("dd/MM/yyyy")),
                (Key: LanguageService[Language.MessageKeys.dp_net_liquidation_due_date_label], Value: DPNet.DataVencimento.ToString("dd/MM/yyyy")),
                (Key: LanguageService[Language.MessageKeys.dp_net_liquidation_deadline_label], Value: ToDescription(DPNet.Prazo))
            };
            
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Sends the liquidation request; implementations handle the response through
        /// CallWebServiceSucceed.
        /// </summary>
        public abstract Task NavigateNext();
        /// <summary>
        /// Jumps to the completion screen without sending a request.
        /// </summary>
        public abstract void GoToLiquidationCompleteOnSuccess();
    }
}
