/*
 * Declares this group's server methods as empty subclasses of AlriToMethod<TInput, TOutput>. The
 * generic base creates the Input object and names the Output type. MethodManager posts to the
 * class name minus "Method", so CalculateMethod goes to the operation "Calculate", and renaming a
 * class changes the operation it calls.
 */
using AlriTo.Core.Framework.Proxies.CAPronto;
using AlriTo.Core.Models;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.CAPronto;

namespace AlriTo.Core.Framework.Methods.CAPronto
{
    public class CalculateMethod : AlriToMethod<CalculateMobileInput, CalculateOutput> { }

    /// <summary>
    /// Posted as "ConsultaContaDetalhe_CCO_PorAdesaoParticular" with its underscores kept, since
    /// only the trailing "Method" is cut.
    /// </summary>
    public class ConsultaContaDetalhe_CCO_PorAdesaoParticularMethod : AlriToMethod<ConsultaContaDetalhe_CCO_PorAdesaoParticularMobileInput, ConsultaContaDetalhe_CCO_PorAdesaoParticularOutput> { }

    public class ConsultaContas_CCO_PorAdesaoParticularMethod : AlriToMethod<ConsultaContas_CCO_PorAdesaoParticularMobileInput, ConsultaContas_CCO_PorAdesaoParticularOutput> { }

    public class ConsultaLimiteCreditoPreAprovadoMethod : AlriToMethod<ConsultaLimiteCreditoPreAprovadoMobileInput, ConsultaLimiteCreditoPreAprovadoOutput> { }

    public class CreateProposalMethod : AlriToMethod<CreateProposalMobileInput, CreateProposalOutput> { }

    public class GetAuthorizationCRCMethod : AlriToMethod<GetAuthorizationCRCMobileInput, GetAuthorizationCRCOutput> { }

    public class GetCustomerContextMethod : AlriToMethod<GetCustomerContextMobileInput, GetCustomerContextOutput> { }

    public class DefaultValuesMethod : AlriToMethod<DefaultValuesMobileInput, DefaultValuesOutput> { }

    public class GetDocumentMethod : AlriToMethod<GetDocumentMobileInput, GetDocumentOutput> { }

    public class SimulacaoTrnCreditoMethod : AlriToMethod<SimulacaoTrnCreditoMobileInput, SimulacaoTrnCreditoOutput> { }

    public class ConsultaDadosCRCMethod : AlriToMethod<ConsultaDadosCRCMobileInput, ConsultaDadosCRCOutput> { }

    /// <summary>
    /// This method and the three after it share TransactionOutput as their answer type instead of
    /// having an output of their own.
    /// </summary>
    public class AmortizacaoEmprestimoMethod : AlriToMethod<AmortizacaoEmprestimoMobileInput, TransactionOutput> { }

    public class LiquidacaoAntecipadaEmprestimoMethod : AlriToMethod<LiquidacaoAntecipadaEmprestimoMobileInput, TransactionOutput> { }

    public class RevogacaoEmprestimoMethod : AlriToMethod<RevogacaoEmprestimoMobileInput, TransactionOutput> { }

    public class UpdatePreAprovedLimitsMethod : AlriToMethod<UpdatePreAprovedLimitsMobileInput, TransactionOutput> { }

    public class PedidoRevogacaoEmprestimoMethod : AlriToMethod<PedidoRevogacaoEmprestimoMobileInput, PedidoRevogacaoEmprestimoOutput> { }
}
