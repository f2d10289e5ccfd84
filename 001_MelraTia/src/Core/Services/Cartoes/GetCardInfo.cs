/*
 * Adapts a request to GetCardInfoMethod. The Input1 fields are copied into the method's inner
 * input, the call is awaited, and the method's output is copied into a new GetCardInfoOutputData.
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
    public class GetCardInfo : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            GetCardInfoMethod method = new GetCardInfoMethod();
            GetCardInfoInput input = (method.Input as GetCardInfoMobileInput).Input;
            GetCardInfoInputData inputData = Input1 as GetCardInfoInputData;
            PropertyCopier.Copy<GetCardInfoInputData, GetCardInfoInput>(inputData, input);
            await CallMethod(method);
            GetCardInfoOutput output = method.Output as GetCardInfoOutput;
            GetCardInfoOutputData data = new GetCardInfoOutputData();
            // If the method produced no GetCardInfoOutput, the empty data object is returned
            // unchanged.
            if (output == null)
                return data;
            PropertyCopier.Copy<GetCardInfoOutput, GetCardInfoOutputData>(output, data);
            return data;
        }
    }
}
