/*
 * Sets a card PIN with no challenge step. The first input is copied onto SetCardPinMethod's inner
 * input, and the method is awaited through base.CallMethod. A SetCardPinOutput result is then
 * copied into a new SetCardPinOutputData.
 */
using AlriTo.Core.Framework.Methods.CardWallets;
using AlriTo.Core.Framework.Proxies.CardWallets;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Output.CardWallets;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.CardWallets
{
    public class SetCardPin : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            SetCardPinMethod method = new SetCardPinMethod();
            SetCardPinInput input = ((SetCardPinMobileInput)method.Input).Input;

            SetCardPinInputData inputData = this.Input1 as SetCardPinInputData;
            AlriTo.Core.Utils.PropertyCopier.Copy<SetCardPinInputData, SetCardPinInput>(inputData, input);

            await base.CallMethod(method);
            SetCardPinOutputData data = new SetCardPinOutputData();
            SetCardPinOutput output;
            // Assigns and tests in one step. When the output is null or of another type, the data
            // object created above is returned empty.
            if ((output = method.Output as SetCardPinOutput) == null)
            {
                return data;
            }
            AlriTo.Core.Utils.PropertyCopier.Copy<SetCardPinOutput, SetCardPinOutputData>(output, data);

            return data;
        }
    }
}
