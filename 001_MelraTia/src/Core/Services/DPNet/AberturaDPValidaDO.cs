/*
 * Wraps AberturaDPValidaDOMethod. Input1 values are copied into the inner input of the method's
 * mobile wrapper, CallMethod is awaited, and the output is copied into
 * AberturaDPValidaDOOutputData.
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
    public class AberturaDPValidaDO : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            AberturaDPValidaDOMethod method = new AberturaDPValidaDOMethod();
            AberturaDPValidaDOInput input = (method.Input as AberturaDPValidaDOMobileInput).Input;
            AberturaDPValidaDOInputData inputData = Input1 as AberturaDPValidaDOInputData;
            PropertyCopier.Copy<AberturaDPValidaDOInputData, AberturaDPValidaDOInput>(inputData, input);
            await CallMethod(method);
            // The data object is created before the output check, so a missing or mistyped output
            // still returns an empty, non-null result.
            AberturaDPValidaDOOutputData data = new AberturaDPValidaDOOutputData();
            var output = method.Output as AberturaDPValidaDOOutput;
            if (output == null)
                return data;
            PropertyCopier.Copy<AberturaDPValidaDOOutput, AberturaDPValidaDOOutputData>(output, data);
            return data;
        }
    }
}
