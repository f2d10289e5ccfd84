/*
 * Base for the screen shown after a liquidation succeeds. It reads the liquidated amount from the
 * shared DpNetCache and builds a label/value list of deposit details for the view. Subclasses add
 * TopInfo and decide where NavigateNext goes. The amount is worked out twice. The constructor
 * prefers a positive PartialLiquidationAmount over CurrentDPBalance. ViewDidLoad then recomputes
 * it from the IsTotalLiquidation flag, and that second value is the one shown in InfoList.
 */
using MelraTia.Core.Application.DPNet;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;
using MelraTia.App;

namespace MelraTia.Core.ViewModels.DPNet.Liquidation.Base
{
    public abstract class DPNetBaseLiquidationCompleteViewModel : DPNetBaseViewModel
    {
        /// <summary>
        /// Stays null until ViewDidLoad fills it. Each tuple is a localized label paired with its
        /// display value.
        /// </summary>
        public List<(string Key, string Value)> InfoList;

        public abstract string TopInfo { get; }

        public string ButtonText
        {
            get=> LanguageService[Language.ControlsKeys.dp_net_backToBeginning].ToUpper();
        }
        public string TopInfo2
        {
            get => LanguageService[Language.MessageKeys.dp_net_liquidation_complete_topinfo2];
        }
        public string BottomInfo
        {
            get => LanguageService[Language.MessageKeys.dp_net_liquidation_complete_bottom_info];
        }
        public string BottomInfoBold
        {
            get => LanguageService[Language.MessageKeys.dp_net_liquidation_complete_bottom_infoBold];
        }
        public string BottomInfoOptional
        {
            get => LanguageService[Language.MessageKeys.dp_net_liquidation_complete_bottom_infoOptional];
        }
        public Decimal LiquidationAmount { get;   set; }

        public DPNetBaseLiquidationCompleteViewModel()
        {
            var cache = EvreTor.Instance.DpNetCache;

            // Called before any DPNet field is read, here and in ViewDidLoad.
            GetDPDetailInfo();	
            // if liquidation is total, we need dp balance, otherwise we need the amount submitted in partial liquidation form
            LiquidationAmount = cache.PartialLiquidationAmount > 0 ? cache.PartialLiquidationAmount : cache.CurrentDPBalance;
            
            // Picks one of the two private title properties declared at the end of the class. Both
            // are re-read from LanguageService on each access.
            Title = EvreTor.Instance.DpNetCache.IsDPNet ? _dPNetTitleText : _dPNetSuperTitleText;
        }

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            
            MelraTia.Core.Application.DPNet.DPNetCache cache = EvreTor.Instance.DpNetCache;
            // This overwrites the constructor's value. With IsTotalLiquidation true and a balance
            // of 2500.00, the screen shows 2500.00 even if a partial amount of 300 is still
            // cached. With the flag false, the cached partial amount is shown as it stands.
            LiquidationAmount = cache.IsTotalLiquidation ? cache.CurrentDPBalance : cache.PartialLiquidationAmount;
            
            // The "/" in "dd/MM/yyyy" is a .NET date-separator placeholder, so the current culture
            // decides the separator actually printed.
            InfoList = new List<(string Key, string Value)>()
            {
                (Key : LanguageService[Language.MessageKeys.dp_net_liquidation_complete_account], Value : DPNet.NrConta),
                (Key : LanguageService[Language.MessageKeys.dp_net_liquidation_complete_amount], Value : LiquidationAmount.ToAmountFormat()),
                (Key : LanguageService[Language.MessageKeys.dp_net_liquidation_complete_do_account], Value : DPNet.ContaAssociada),
                (Key : LanguageService[Language.MessageKeys.dp_net_liquidation_complete_constitution_date], Value : DPNet.DataAbertura.ToString("dd/MM/yyyy")),
                (Key : LanguageService[Language.MessageKeys.dp_net_liquidation_complete_due_date], Value : DPNet.DataVencimento.ToString("dd/MM/yyyy")),
                (Key : LanguageService[Language.MessageKeys.dp_net_liquidation_complete_deadline], Value : ToDescription(DPNet.Prazo))
            };
            
            // InfoList is a plain field that does not notify on its own, so a full refresh is
            // raised after it has been assigned.
            RaiseAllPropertiesChanged();
        }
        
        /// <summary>
        /// Subclasses decide where the final button leads and what cached state they clear first.
        /// </summary>
        public abstract void NavigateNext();
        
        private string _dPNetTitleText
        {
            get => LanguageService[Language.MessageKeys.dp_net_knowmore_dp_net_title];
        }
        private string _dPNetSuperTitleText
        {
            get => LanguageService[Language.MessageKeys.dp_net_super_knowmore_dp_net_title];
        }
    }
}
