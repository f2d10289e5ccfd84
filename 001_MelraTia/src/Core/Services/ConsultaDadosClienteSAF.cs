/*
 * Copies the caller's ConsultaDadosClienteSafInputData onto the proxy's inner input, awaits the
 * call, and copies the output's properties into a ConsultaDadosClienteSafOutputData.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input;
using MelraTia.Core.Output;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaDadosClienteSaf: BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new meltania.Proxies.Particulares.ConsultaDadosClienteSafMethod();
            var input = (method.Input as meltania.Proxies.Particulares.ConsultaDadosClienteSafMobileInput).Input;
            var inputData = Input1 as ConsultaDadosClienteSafInputData;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);
            var output = method.Output as meltania.Proxies.Particulares.ConsultaDadosClienteSafOutput;

            var data = new ConsultaDadosClienteSafOutputData();
            // The `as` cast gives null when there is no output or it is of another type. The
            // caller then gets an empty data object rather than an exception.
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
