/*
 * Runs the wallet card query with one backend call: builds a ConsultaCartoesWalletMethod, copies
 * matching properties from the service's first input onto the method's inner input, and awaits
 * base.CallMethod. It then copies the typed result into a new ConsultaCartoesWalletOutputData. A
 * result that is null or of another type gives that output object back empty, not an error.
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
    public class ConsultaCartoesWallet : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            ConsultaCartoesWalletMethod method = new ConsultaCartoesWalletMethod();
            ConsultaCartoesWalletInput input = ((ConsultaCartoesWalletMobileInput)method.Input).Input;

            // Direct cast, so an Input1 of another type throws InvalidCastException before any
            // call is made.
            ConsultaCartoesWalletInputData inputData = ((ConsultaCartoesWalletInputData)this.Input1);
            AlriTo.Core.Utils.PropertyCopier.Copy<ConsultaCartoesWalletInputData, ConsultaCartoesWalletInput>(inputData, input);

            await base.CallMethod(method);

            ConsultaCartoesWalletOutput output = method.Output as ConsultaCartoesWalletOutput;

            ConsultaCartoesWalletOutputData data = new ConsultaCartoesWalletOutputData();

            if (output == null)
                return data;

            AlriTo.Core.Utils.PropertyCopier.Copy<ConsultaCartoesWalletOutput, ConsultaCartoesWalletOutputData>(output, data);
            return data;
        }
    }
}
