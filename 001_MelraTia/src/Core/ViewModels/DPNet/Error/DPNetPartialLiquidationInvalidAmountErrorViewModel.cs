/*
 * Error screen variant for a partial amount that would leave less than the minimum movement in the
 * deposit; it overrides only the three abstract texts, each from its own message key, and inherits
 * the rest.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Error
{
    public class DPNetPartialLiquidationInvalidAmountErrorViewModel : DPNetPartialLiquidationBaseErrorViewModel
    {
        public override string DPNetErrorTotalAmount
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_invalid_amount_title];
        }
        public override string DPNetErrorDescription
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_invalid_amount_description];
        }
        public override string DPNetErrorConfirmDescription1
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_invalid_amount_procedure_description];
        }
    }
}
