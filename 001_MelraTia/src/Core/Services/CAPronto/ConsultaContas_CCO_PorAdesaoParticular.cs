/*
 * Copies the first input onto the method's inner input by property copy and awaits the call. It
 * then copies the method output into a new output data object, which is returned.
 */
using AlriTo.Core.Framework.Methods.CAPronto;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Output.ObsaBex;
using meltania.Proxies.CAPronto;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services.CAPronto
{
    public class ConsultaContas_CCO_PorAdesaoParticular : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new ConsultaContas_CCO_PorAdesaoParticularMethod();
            var input = (method.Input as ConsultaContas_CCO_PorAdesaoParticularMobileInput).Input;
            var inputData = Input1 as ConsultaContas_CCO_PorAdesaoParticularInputData;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            // The as cast makes creditList null whenever the output has another type; it is passed
            // straight to the copier.
            var creditList = method.Output as ConsultaContas_CCO_PorAdesaoParticularOutput;
            var data = new ConsultaContas_CCO_PorAdesaoParticularOutputData();
            PropertyCopier.Copy(creditList, data);

            return data;
        }
    }
}
