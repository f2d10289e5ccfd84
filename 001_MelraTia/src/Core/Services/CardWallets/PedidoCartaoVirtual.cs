/*
 * Requests a virtual card with one backend call and no challenge step. The first input is copied
 * onto PedidoCartaoVirtualMethod's inner input, and the method is awaited through base.CallMethod.
 * A PedidoCartaoVirtualOutput result is then copied into a new PedidoCartaoVirtualOutputData.
 */
using AlriTo.Core.Framework.Methods.CardWallets;
using AlriTo.Core.Framework.Proxies.CardWallets;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Output.CardWallets;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.CardWallets
{
    public class PedidoCartaoVirtual : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            PedidoCartaoVirtualMethod method = new PedidoCartaoVirtualMethod();
            PedidoCartaoVirtualInput input = ((PedidoCartaoVirtualMobileInput)method.Input).Input;

            // As cast, so an Input1 of another type becomes null rather than throwing.
            PedidoCartaoVirtualInputData inputData = this.Input1 as PedidoCartaoVirtualInputData;
            AlriTo.Core.Utils.PropertyCopier.Copy<PedidoCartaoVirtualInputData, PedidoCartaoVirtualInput>(inputData, input);

            await base.CallMethod(method);

            PedidoCartaoVirtualOutput output = method.Output as PedidoCartaoVirtualOutput;

            PedidoCartaoVirtualOutputData data = new PedidoCartaoVirtualOutputData();

            // A null or mismatched output returns the empty data object, which has the same type
            // as a filled one.
            if (output == null)
            {
                return data;
            }

            AlriTo.Core.Utils.PropertyCopier.Copy<PedidoCartaoVirtualOutput, PedidoCartaoVirtualOutputData>(output, data);
            return data;
        }
    }
}
