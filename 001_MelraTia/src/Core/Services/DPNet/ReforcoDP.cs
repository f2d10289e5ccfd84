/*
 * Calls ReforcoDPMethod for a request. Input1 values are copied into the method's inner input, and
 * CallMethod is awaited. The output is copied into a new ReforcoDPOutputData, which stays empty if
 * no ReforcoDPOutput came back.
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
    public class ReforcoDP : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            ReforcoDPMethod method = new ReforcoDPMethod();
            var input = (method.Input as ReforcoDPMobileInput).Input;
            ReforcoDPInputData inputData = Input1 as ReforcoDPInputData;
            // Here the type arguments are inferred from inputData and the var-typed inner input.
            PropertyCopier.Copy(inputData, input);
            await CallMethod(method);
            ReforcoDPOutputData data = new ReforcoDPOutputData();
            var output = method.Output as ReforcoDPOutput;
            if (output == null)
                return data;
            PropertyCopier.Copy<ReforcoDPOutput, ReforcoDPOutputData>(output, data);
            return data;
        }
    }
}
