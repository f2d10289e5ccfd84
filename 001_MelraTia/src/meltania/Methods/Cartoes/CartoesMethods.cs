/*
 * Declares card server methods in two namespaces; each posts the operation named by its class name
 * without "Method", whatever its namespace.
 */
using AlriTo.Core.Framework.Proxies.Cartoes;
using meltania.Methods;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Methods.Cartoes
{
    public class ConsultaEstadoPedidoCartaoMethod : AlriToMethod<ConsultaEstadoPedidoCartaoMobileInput, ConsultaEstadoPedidoCartaoOutput> { }
}

namespace meltania.Proxies.Cartoes
{
    /// <summary>
    /// The classes from here on live in meltania.Proxies.Cartoes, so callers reach them through
    /// that namespace and not through the Methods one above.
    /// </summary>
    public class CreateCardPinRequestMethod : AlriToMethod<CreateCardPinRequestMobileInput, CreateCardPinRequestOutput> { }

    public class GetCardInfoMethod : AlriToMethod<GetCardInfoMobileInput, GetCardInfoOutput> { }

    public class GetCardTypesMethod : AlriToMethod<GetCardTypesMobileInput, GetCardTypesOutput> { }

    public class PedidoCartaoDebitoMethod : AlriToMethod<PedidoCartaoDebitoMobileInput, PedidoCartaoDebitoOutput> { }

    public class PedidoCartaoVirtualWithChallengeMethod : AlriToMethod<PedidoCartaoVirtualWithChallengeMobileInput, PedidoCartaoVirtualWithChallengeOutput> { }

    public class UpdateCardTransactionControlMethod : AlriToMethod<UpdateCardTransactionControlMobileInput, UpdateCardTransactionControlOutput> { }

    /// <summary>
    /// ReplaceCard answers with the shared TransactionOutput.
    /// </summary>
    public class ReplaceCardMethod : AlriToMethod<ReplaceCardMobileInput, TransactionOutput> { }
}
