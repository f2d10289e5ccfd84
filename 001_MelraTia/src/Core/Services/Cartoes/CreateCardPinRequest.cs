/*
 * Forwards a request to CreateCardPinRequestMethod. Input1 is copied into the inner input of the
 * method's mobile wrapper, the call is awaited through CallMethod, and the result is copied into a
 * new CreateCardPinRequestOutputData.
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
    public class CreateCardPinRequest : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            CreateCardPinRequestMethod method = new CreateCardPinRequestMethod();
            CreateCardPinRequestInput input = (method.Input as CreateCardPinRequestMobileInput).Input;
            CreateCardPinRequestInputData inputData = Input1 as CreateCardPinRequestInputData;
            PropertyCopier.Copy<CreateCardPinRequestInputData, CreateCardPinRequestInput>(inputData, input);
            await CallMethod(method);
            CreateCardPinRequestOutput output = method.Output as CreateCardPinRequestOutput;
            CreateCardPinRequestOutputData data = new CreateCardPinRequestOutputData();
            // A null output, whether absent or not a CreateCardPinRequestOutput, still yields an
            // empty data object, so this path never returns null.
            if (output == null)
                return data;
            PropertyCopier.Copy<CreateCardPinRequestOutput, CreateCardPinRequestOutputData>(output, data);
            return data;
        }
    }
}
