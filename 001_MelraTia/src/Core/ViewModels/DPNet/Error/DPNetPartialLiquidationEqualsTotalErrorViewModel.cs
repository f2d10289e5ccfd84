/*
 * Error screen variant for a partial amount equal to the whole deposit balance; it overrides only
 * the three abstract texts, each read from its own message key, and everything else comes from the
 * shared base.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.DPNet.Error
{
    public class DPNetPartialLiquidationEqualsTotalErrorViewModel : DPNetPartialLiquidationBaseErrorViewModel
    {
        public override string DPNetErrorTotalAmount
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_equals_total_title];
        }

        public override string DPNetErrorDescription
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_equals_total_information];
        }

        public override string DPNetErrorConfirmDescription1
        {
            get => LanguageService[Language.MessageKeys.dp_net_error_partial_equals_total_description];
        }
    }
}
