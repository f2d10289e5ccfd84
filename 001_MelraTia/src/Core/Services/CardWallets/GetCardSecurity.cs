/*
 * Fetches card security data with one backend call. The service's first input is copied onto
 * GetCardSecurityMethod's inner input and the method is awaited. A GetCardSecurityOutput result is
 * then copied into a new GetCardSecurityOutputData.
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
    public class GetCardSecurity : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            GetCardSecurityMethod method = new GetCardSecurityMethod();
            GetCardSecurityInput input = ((GetCardSecurityMobileInput)method.Input).Input;

            // As cast, so an Input1 of another type becomes null instead of throwing.
            GetCardSecurityInputData inputData = this.Input1 as GetCardSecurityInputData;
            AlriTo.Core.Utils.PropertyCopier.Copy<GetCardSecurityInputData, GetCardSecurityInput>(inputData, input);

            await base.CallMethod(method);

            GetCardSecurityOutput output = method.Output as GetCardSecurityOutput;

            GetCardSecurityOutputData data = new GetCardSecurityOutputData();

            // A null or differently typed output returns the data object unfilled, with no error.
            if (output == null)
                return data;

            AlriTo.Core.Utils.PropertyCopier.Copy<GetCardSecurityOutput, GetCardSecurityOutputData>(output, data);
            return data;
        }
    }
}
