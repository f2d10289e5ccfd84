/*
 * Runs ConsultaEstadoPedidoCartaoMethod for a service request. The values in Input1 are copied
 * into the method's inner input, and the call is awaited through CallMethod. The method's output
 * is then copied into a new output data object.
 */
using AlriTo.Core.Framework.Methods.Cartoes;
using AlriTo.Core.Framework.Proxies.Cartoes;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Output.Cartoes;
using System;
using System.Threading.Tasks;

namespace MelraTia.Core.Services.Cartoes
{
    public class ConsultaEstadoPedidoCartao : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            ConsultaEstadoPedidoCartaoMethod method = new ConsultaEstadoPedidoCartaoMethod();
            // The method's Input is a mobile wrapper, and only the Input object inside it receives
            // the request values.
            ConsultaEstadoPedidoCartaoInput input = (method.Input as ConsultaEstadoPedidoCartaoMobileInput).Input;
            ConsultaEstadoPedidoCartaoInputData inputData = Input1 as ConsultaEstadoPedidoCartaoInputData;
            PropertyCopier.Copy<ConsultaEstadoPedidoCartaoInputData, ConsultaEstadoPedidoCartaoInput>(inputData, input);
            await CallMethod(method);
            ConsultaEstadoPedidoCartaoOutput output = method.Output as ConsultaEstadoPedidoCartaoOutput;
            ConsultaEstadoPedidoCartaoOutputData data = new ConsultaEstadoPedidoCartaoOutputData();
            // When the output is missing or of another type, an empty output data object is
            // returned instead of null.
            if (output == null)
                return data;
            PropertyCopier.Copy<ConsultaEstadoPedidoCartaoOutput, ConsultaEstadoPedidoCartaoOutputData>(output, data);
            return data;
        }
    }
}
