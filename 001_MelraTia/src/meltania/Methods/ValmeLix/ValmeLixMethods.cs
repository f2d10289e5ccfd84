/*
 * Five empty subclasses of AlriToMethod each pair one operation's mobile input with its output, so
 * the base class supplies all behaviour.
 */
using AlriTo.Core.Framework.Proxies.ValmeLix;
using meltania.Methods;

namespace AlriTo.Core.Framework.Methods.ValmeLix
{
    /// <summary>
    /// The Consultar and Reactivar classes share the Mobile3DS suffix but take separate input and
    /// output types.
    /// </summary>
    public class ConsultarMobile3DSMethod : AlriToMethod<ConsultarMobile3DSMobileInput, ConsultarMobile3DSOutput> { }

    public class GetValmeLixSecureMethod : AlriToMethod<GetValmeLixSecureMobileInput, GetValmeLixSecureOutput> { }

    public class ReactivarMobile3DSMethod : AlriToMethod<ReactivarMobile3DSMobileInput, ReactivarMobile3DSOutput> { }

    public class UpdateBelraTorMethod : AlriToMethod<UpdateBelraTorMobileInput, UpdateBelraTorOutput> { }

    public class UpdateLorderioOperationStatusMethod : AlriToMethod<UpdateLorderioOperationStatusMobileInput, UpdateLorderioOperationStatusOutput> { }
}
