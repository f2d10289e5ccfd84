/*
 * Registers a device with one backend call. The first input is copied by matching properties onto
 * RegistarDispositivoMethod's inner input, and the method is awaited. A RegistarDispositivoOutput
 * result is then copied into a new RegistarDispositivoOutputData.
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
    public class RegistarDispositivo : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            RegistarDispositivoMethod method = new RegistarDispositivoMethod();
            RegistarDispositivoInput input = ((RegistarDispositivoMobileInput)method.Input).Input;

            // As cast, so an Input1 of another type gives null instead of an exception.
            RegistarDispositivoInputData inputData = this.Input1 as RegistarDispositivoInputData;
            AlriTo.Core.Utils.PropertyCopier.Copy<RegistarDispositivoInputData, RegistarDispositivoInput>(inputData, input);

            await base.CallMethod(method);

            RegistarDispositivoOutput output = method.Output as RegistarDispositivoOutput;

            RegistarDispositivoOutputData data = new RegistarDispositivoOutputData();

            // A null or differently typed result comes back as an unfilled data object, which
            // callers cannot tell apart from a success by type.
            if (output == null)
            {
                return data;
            }

            AlriTo.Core.Utils.PropertyCopier.Copy<RegistarDispositivoOutput, RegistarDispositivoOutputData>(output, data);
            return data;
        }
    }
}
