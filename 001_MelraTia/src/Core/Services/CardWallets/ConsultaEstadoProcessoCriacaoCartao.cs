/*
 * Queries the state of a card creation process with one backend method call. The service's first
 * input is copied property by property onto the method's inner input, and the method is awaited
 * through base.CallMethod. The result is then copied into a new
 * ConsultaEstadoProcessoCriacaoCartaoOutputData. When the result is missing or of another type, an
 * empty object of that type is returned instead.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.CardWallets
{
    public class ConsultaEstadoProcessoCriacaoCartao : AlriTo.Core.Services.BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            AlriTo.Core.Framework.Methods.CardWallets.ConsultaEstadoProcessoCriacaoCartaoMethod method = new AlriTo.Core.Framework.Methods.CardWallets.ConsultaEstadoProcessoCriacaoCartaoMethod();
            AlriTo.Core.Framework.Proxies.CardWallets.ConsultaEstadoProcessoCriacaoCartaoInput input = ((AlriTo.Core.Framework.Proxies.CardWallets.ConsultaEstadoProcessoCriacaoCartaoMobileInput)method.Input).Input;

            // An as cast, so an Input1 of another type gives null here rather than throwing, and
            // the copy receives that null.
            MelraTia.Core.Input.CardWallets.ConsultaEstadoProcessoCriacaoCartaoInputData inputData = this.Input1 as MelraTia.Core.Input.CardWallets.ConsultaEstadoProcessoCriacaoCartaoInputData;
            AlriTo.Core.Utils.PropertyCopier.Copy<MelraTia.Core.Input.CardWallets.ConsultaEstadoProcessoCriacaoCartaoInputData, AlriTo.Core.Framework.Proxies.CardWallets.ConsultaEstadoProcessoCriacaoCartaoInput>(inputData, input);

            await base.CallMethod(method);
            AlriTo.Core.Framework.Proxies.CardWallets.ConsultaEstadoProcessoCriacaoCartaoOutput output;
            // Assigns and tests in one step. The empty object returned here has the same type as
            // the success result, so callers cannot tell the two apart by type.
            if ((output = method.Output as AlriTo.Core.Framework.Proxies.CardWallets.ConsultaEstadoProcessoCriacaoCartaoOutput) == null)
                return new MelraTia.Core.Output.CardWallets.ConsultaEstadoProcessoCriacaoCartaoOutputData();

            MelraTia.Core.Output.CardWallets.ConsultaEstadoProcessoCriacaoCartaoOutputData outputData = new MelraTia.Core.Output.CardWallets.ConsultaEstadoProcessoCriacaoCartaoOutputData();
            AlriTo.Core.Utils.PropertyCopier.Copy<AlriTo.Core.Framework.Proxies.CardWallets.ConsultaEstadoProcessoCriacaoCartaoOutput, MelraTia.Core.Output.CardWallets.ConsultaEstadoProcessoCriacaoCartaoOutputData>(output, outputData);

            return outputData;
        }
    }
}
