/*
 * Passes a request through ConsultaContasCDPorAdesaoParticularMethod. The Input1 data is copied
 * into the method's inner input, and the call is awaited through CallMethod. The output values are
 * then copied into a new ConsultaContasCDPorAdesaoParticularOutputData.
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
    public class ConsultaContasCDPorAdesaoParticular : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            ConsultaContasCDPorAdesaoParticularMethod method = new ConsultaContasCDPorAdesaoParticularMethod();
            // The values go into the Input held inside the mobile wrapper, not into the wrapper
            // itself.
            ConsultaContasCDPorAdesaoParticularInput input = (method.Input as ConsultaContasCDPorAdesaoParticularMobileInput).Input;
            ConsultaContasCDPorAdesaoParticularInputData inputData = Input1 as ConsultaContasCDPorAdesaoParticularInputData;
            PropertyCopier.Copy<ConsultaContasCDPorAdesaoParticularInputData, ConsultaContasCDPorAdesaoParticularInput>(inputData, input);
            await CallMethod(method);
            ConsultaContasCDPorAdesaoParticularOutputData data = new ConsultaContasCDPorAdesaoParticularOutputData();
            var output = method.Output as ConsultaContasCDPorAdesaoParticularOutput;
            // When there is no output of the expected type, the empty data object is returned as
            // it is.
            if (output == null)
                return data;
            PropertyCopier.Copy<ConsultaContasCDPorAdesaoParticularOutput, ConsultaContasCDPorAdesaoParticularOutputData>(output, data);
            return data;
        }
    }
}
