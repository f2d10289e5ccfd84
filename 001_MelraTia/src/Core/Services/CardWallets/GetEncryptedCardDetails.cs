/*
 * Fetches encrypted card details with one backend call. The first input is copied onto
 * GetEncryptedCardDetailsMethod's inner input by matching properties, and the method is awaited.
 * Its output is then copied into a new GetEncryptedCardDetailsOutputData.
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
    public class GetEncryptedCardDetails : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            GetEncryptedCardDetailsMethod method = new GetEncryptedCardDetailsMethod();
            GetEncryptedCardDetailsInput input = ((GetEncryptedCardDetailsMobileInput)method.Input).Input;

            // Direct cast, so an Input1 of the wrong type throws InvalidCastException here.
            GetEncryptedCardDetailsInputData inputData = ((GetEncryptedCardDetailsInputData)this.Input1);
            AlriTo.Core.Utils.PropertyCopier.Copy<GetEncryptedCardDetailsInputData, GetEncryptedCardDetailsInput>(inputData, input);

            await base.CallMethod(method);

            GetEncryptedCardDetailsOutput output = method.Output as GetEncryptedCardDetailsOutput;

            GetEncryptedCardDetailsOutputData data = new GetEncryptedCardDetailsOutputData();

            // A null or differently typed output ends the call with the output object left
            // unfilled, not with an error.
            if (output == null)
                return data;

            AlriTo.Core.Utils.PropertyCopier.Copy<GetEncryptedCardDetailsOutput, GetEncryptedCardDetailsOutputData>(output, data);
            return data;
        }
    }
}
