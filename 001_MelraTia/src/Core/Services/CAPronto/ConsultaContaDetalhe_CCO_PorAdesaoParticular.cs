/*
 * Fills the method's inner input from the first input by property copy and awaits the call. It
 * then maps the typed output onto a new output data object the same way.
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
    public class ConsultaContaDetalhe_CCO_PorAdesaoParticular : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new ConsultaContaDetalhe_CCO_PorAdesaoParticularMethod();
            var input = (method.Input as ConsultaContaDetalhe_CCO_PorAdesaoParticularMobileInput).Input;
            // The as cast leaves inputData null when Input1 has another type, where a direct cast
            // would throw.
            var inputData = Input1 as ConsultaContaDetalhe_CCO_PorAdesaoParticularInputData;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as ConsultaContaDetalhe_CCO_PorAdesaoParticularOutput;
            var data = new ConsultaContaDetalhe_CCO_PorAdesaoParticularOutputData();
            // A null or differently typed output returns the still-empty data object rather than
            // error data.
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);

            return data;
        }
    }
}
