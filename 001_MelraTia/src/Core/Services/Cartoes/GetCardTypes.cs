/*
 * Calls GetCardTypesMethod on behalf of the service. Request values from Input1 are copied into
 * the method's inner input, CallMethod is awaited, and the output is copied into a new
 * GetCardTypesOutputData.
 */
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Output.Cartoes;
using meltania;
using meltania.Proxies.Cartoes;
using System;
using System.Threading.Tasks;

namespace MelraTia.Core.Services.Cartoes
{
    public class GetCardTypes : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            GetCardTypesMethod method = new GetCardTypesMethod();
            GetCardTypesInput input = (method.Input as GetCardTypesMobileInput).Input;
            GetCardTypesInputData inputData = Input1 as GetCardTypesInputData;
            // Input1 is cast with as, so a request of any other type reaches this copy as null.
            PropertyCopier.Copy<GetCardTypesInputData, GetCardTypesInput>(inputData, input);
            await CallMethod(method);
            GetCardTypesOutput output = method.Output as GetCardTypesOutput;
            GetCardTypesOutputData data = new GetCardTypesOutputData();
            if (output == null)
                return data;
            PropertyCopier.Copy<GetCardTypesOutput, GetCardTypesOutputData>(output, data);
            return data;
        }
    }
}
