/*
 * Updates a card's transaction controls with one backend call and no challenge step. The first
 * input is copied onto the method's inner input by matching properties, and base.CallMethod is
 * awaited. An UpdateCardTransactionControlOutput result is then copied into a new
 * UpdateCardTransactionControlOutputData.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.Cartoes
{
    public class UpdateCardTransactionControl : AlriTo.Core.Services.BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            meltania.Proxies.Cartoes.UpdateCardTransactionControlMethod method = new meltania.Proxies.Cartoes.UpdateCardTransactionControlMethod();
            // Direct cast of the method's own input wrapper, to reach the inner object that the
            // copy fills.
            meltania.Proxies.Cartoes.UpdateCardTransactionControlInput input = ((meltania.Proxies.Cartoes.UpdateCardTransactionControlMobileInput)method.Input).Input;

            // Unlike the wrapper cast above, this is an as cast, so an Input1 of another type
            // becomes null instead of throwing.
            MelraTia.Core.Input.Cartoes.UpdateCardTransactionControlInputData inputData = this.Input1 as MelraTia.Core.Input.Cartoes.UpdateCardTransactionControlInputData;
            AlriTo.Core.Utils.PropertyCopier.Copy<MelraTia.Core.Input.Cartoes.UpdateCardTransactionControlInputData, meltania.Proxies.Cartoes.UpdateCardTransactionControlInput>(inputData, input);

            await base.CallMethod(method);

            meltania.Proxies.Cartoes.UpdateCardTransactionControlOutput output = method.Output as meltania.Proxies.Cartoes.UpdateCardTransactionControlOutput;

            MelraTia.Core.Output.Cartoes.UpdateCardTransactionControlOutputData data = new MelraTia.Core.Output.Cartoes.UpdateCardTransactionControlOutputData();
            // When the output is null or of another type, the data object is returned unfilled.
            if (output != null)
            {
                AlriTo.Core.Utils.PropertyCopier.Copy<meltania.Proxies.Cartoes.UpdateCardTransactionControlOutput, MelraTia.Core.Output.Cartoes.UpdateCardTransactionControlOutputData>(output, data);
            }
			return data;
        }
    }
}
