/*
 * Fetches a card token status with one backend call. The service's first input is copied onto
 * GetCardTokenStatusMethod's inner input and base.CallMethod is awaited. A
 * GetCardTokenStatusOutput result is copied into a new GetCardTokenStatusOutputData, which stays
 * empty when the result is null or of another type.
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
    public class GetCardTokenStatus : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            GetCardTokenStatusMethod method = new GetCardTokenStatusMethod();
            GetCardTokenStatusInput input = ((GetCardTokenStatusMobileInput)method.Input).Input;

            // Direct cast, so an Input1 of another type throws InvalidCastException before the
            // backend is contacted.
            GetCardTokenStatusInputData inputData = ((GetCardTokenStatusInputData)this.Input1);
            AlriTo.Core.Utils.PropertyCopier.Copy<GetCardTokenStatusInputData, GetCardTokenStatusInput>(inputData, input);

            await base.CallMethod(method);

            GetCardTokenStatusOutput output = method.Output as GetCardTokenStatusOutput;

            GetCardTokenStatusOutputData data = new GetCardTokenStatusOutputData();

            if (output == null)
                return data;

            AlriTo.Core.Utils.PropertyCopier.Copy<GetCardTokenStatusOutput, GetCardTokenStatusOutputData>(output, data);
            return data;
        }
    }
}
