/*
 * Adapts a request to ExtratoAPedidoMethod. Input1 is copied into the method's inner input,
 * CallMethod is awaited, and the output is copied into a new ExtratoAPedidoOutputData.
 */
using AlriTo.Core.Framework.Methods.DPNet;
using AlriTo.Core.Framework.Proxies.DPNet;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Output.DPNet;
using System;
using System.Threading.Tasks;

namespace MelraTia.Core.Services.DPNet
{
    public class ExtratoAPedido : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            ExtratoAPedidoMethod method = new ExtratoAPedidoMethod();
            ExtratoAPedidoInput input = (method.Input as ExtratoAPedidoMobileInput).Input;
            ExtratoAPedidoInputData inputData = Input1 as ExtratoAPedidoInputData;
            PropertyCopier.Copy<ExtratoAPedidoInputData, ExtratoAPedidoInput>(inputData, input);
            await CallMethod(method);
            ExtratoAPedidoOutputData data = new ExtratoAPedidoOutputData();
            var output = method.Output as ExtratoAPedidoOutput;
            // A missing output, or one that is not an ExtratoAPedidoOutput, leaves the returned
            // data object empty.
            if (output == null)
                return data;
            PropertyCopier.Copy<ExtratoAPedidoOutput, ExtratoAPedidoOutputData>(output, data);
            return data;
        }
    }
}
