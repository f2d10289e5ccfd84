/*
 * Posts only a SubscriptionId; the reply lists ContasPossiveisLiquidarOutputListaContas entries,
 * each with a Conta and a decimal CapitalMinimoManutencao.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class ContasPossiveisLiquidarMobileInput : MobileInput<ContasPossiveisLiquidarInput> { }

    public class ContasPossiveisLiquidarInput
    {
        public string SubscriptionId { get; set; }
    }

    public class ContasPossiveisLiquidarOutput : MethodOutput
    {
        public string Dummy { get; set; }
        public ContasPossiveisLiquidarOutputListaContas[] ListaContas { get; set; }
    }
}
