/*
 * Copies the first input onto the card status method's inner input and awaits the call. It then
 * copies the typed output into a new output data object.
 */
using AlriTo.Core.Framework.Methods.CardWallets;
using AlriTo.Core.Framework.Proxies.CardWallets;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Output.CardWallets;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services.CardWallets
{
    public class UpdateCardStatus : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new UpdateCardStatusMethod();
            var input = (method.Input as UpdateCardStatusMobileInput).Input;
            // The as cast leaves inputData null if Input1 has another type, rather than throwing.
            var inputData = Input1 as UpdateCardStatusInputData;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as UpdateCardStatusOutput;
            var data = new UpdateCardStatusOutputData();
            // A null or differently typed output returns the empty data object rather than error
            // data.
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
