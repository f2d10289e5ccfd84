/*
 * Copies the first input onto the pre-approved credit limit method's input and awaits the call. It
 * then copies the typed output into a new output data object.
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
    public class ConsultaLimiteCreditoPreAprovado : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new ConsultaLimiteCreditoPreAprovadoMethod();
            var input = ((ConsultaLimiteCreditoPreAprovadoMobileInput)method.Input).Input;
            // The direct cast throws InvalidCastException if Input1 has another type.
            var inputData = (ConsultaLimiteCreditoPreAprovadoInputData)Input1;
            PropertyCopier.Copy(inputData, input);
            await CallMethod(method);
            var output = method.Output as ConsultaLimiteCreditoPreAprovadoOutput;
            var data = new ConsultaLimiteCreditoPreAprovadoOutputData();
            // A missing or mistyped output returns the empty data object.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }
    }

}
