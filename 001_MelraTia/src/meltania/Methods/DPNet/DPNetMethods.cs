/*
 * Declares this group's server methods, each posted under its class name minus "Method", as
 * "AberturaConta" for AberturaContaMethod, and each with its own output type.
 */
using AlriTo.Core.Framework.Proxies.DPNet;
using meltania.Methods;

namespace AlriTo.Core.Framework.Methods.DPNet
{
    public class AberturaContaMethod : AlriToMethod<AberturaContaMobileInput, AberturaContaOutput> { }

    /// <summary>
    /// Posted as "AberturaDPValidaDO", with the casing of the class name sent as it stands.
    /// </summary>
    public class AberturaDPValidaDOMethod : AlriToMethod<AberturaDPValidaDOMobileInput, AberturaDPValidaDOOutput> { }

    public class ConsultaContasCDPorAdesaoParticularMethod : AlriToMethod<ConsultaContasCDPorAdesaoParticularMobileInput, ConsultaContasCDPorAdesaoParticularOutput> { }

    public class ContasPossiveisLiquidarMethod : AlriToMethod<ContasPossiveisLiquidarMobileInput, ContasPossiveisLiquidarOutput> { }

    public class ExtratoAPedidoMethod : AlriToMethod<ExtratoAPedidoMobileInput, ExtratoAPedidoOutput> { }

    public class LiquidacaoParcialMethod : AlriToMethod<LiquidacaoParcialMobileInput, LiquidacaoParcialOutput> { }

    public class LiquidacaoTotalMethod : AlriToMethod<LiquidacaoTotalMobileInput, LiquidacaoTotalOutput> { }

    public class ReforcoDPMethod : AlriToMethod<ReforcoDPMobileInput, ReforcoDPOutput> { }
}
