/*
 * Declares this group's server methods; each is bound to its input and output types and posted
 * under its class name without "Method", such as "GetCardSecurity".
 */
using AlriTo.Core.Framework.Proxies.CardWallets;
using meltania.Methods;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Methods.CardWallets
{
    public class ConsultaCartoesWalletMethod : AlriToMethod<ConsultaCartoesWalletMobileInput, ConsultaCartoesWalletOutput> { }

    public class ConsultaEstadoProcessoCriacaoCartaoMethod : AlriToMethod<ConsultaEstadoProcessoCriacaoCartaoMobileInput, ConsultaEstadoProcessoCriacaoCartaoOutput> { }

    public class GetCardSecurityMethod : AlriToMethod<GetCardSecurityMobileInput, GetCardSecurityOutput> { }

    public class GetCardTokenStatusMethod : AlriToMethod<GetCardTokenStatusMobileInput, GetCardTokenStatusOutput> { }

    public class GetEncryptedCardDetailsMethod : AlriToMethod<GetEncryptedCardDetailsMobileInput, GetEncryptedCardDetailsOutput> { }

    public class PedidoCartaoVirtualMethod : AlriToMethod<PedidoCartaoVirtualMobileInput, PedidoCartaoVirtualOutput> { }

    public class RegistarDispositivoMethod : AlriToMethod<RegistarDispositivoMobileInput, RegistarDispositivoOutput> { }

    public class SetCardPinMethod : AlriToMethod<SetCardPinMobileInput, SetCardPinOutput> { }

    public class UpdateCardStatusMethod : AlriToMethod<UpdateCardStatusMobileInput, UpdateCardStatusOutput> { }

    /// <summary>
    /// Answers with the shared TransactionOutput, unlike SetCardPinMethod above, which has its own
    /// SetCardPinOutput.
    /// </summary>
    public class SetCardPinWithChallengeMethod : AlriToMethod<SetCardPinWithChallengeMobileInput, TransactionOutput> { }

    /// <summary>
    /// With object as its input type, the base creates a bare new object(), which Json.NET writes
    /// as an empty object, "{}".
    /// </summary>
    public class DummyV2Method : AlriToMethod<object, DummyV2Output> { }
}
