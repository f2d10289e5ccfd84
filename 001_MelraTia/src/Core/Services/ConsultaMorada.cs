/*
 * Copies the caller's ConsultaMoradaInputData onto the ConsultaMorada proxy input and awaits the
 * call. It then copies the ConsultaMoradaOutput back into a ConsultaMoradaOutputData, the same
 * copy-in, call, copy-out sequence as ConsultaDadosClienteSaf.
 */
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input;
using MelraTia.Core.Output;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaMorada : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            ConsultaMoradaMethod method = new ConsultaMoradaMethod();
            ConsultaMoradaInput input = (method.Input as ConsultaMoradaMobileInput).Input;
            ConsultaMoradaInputData inputData = Input1 as ConsultaMoradaInputData;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            ConsultaMoradaOutputData data = new ConsultaMoradaOutputData();
            var e = method.Output;
            var output = e as ConsultaMoradaOutput;
            // A null or differently typed output yields an empty ConsultaMoradaOutputData instead
            // of an exception.
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
