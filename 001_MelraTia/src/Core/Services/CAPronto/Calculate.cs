/*
 * Copies the request data onto the calculate method's input and awaits the call. It then copies
 * the method's output, property by property, into a new output data object.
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
    public class Calculate : BaseService
    {

        public override async Task<OutputData> _Invoke()
        {
            var method = new CalculateMethod();
            var input = ((CalculateMobileInput)method.Input).Input;
            var inputData = (CalculateInputData)Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as CalculateOutput;
            var data = new CalculateOutputData();
            // When the output is null or not a CalculateOutput, the empty output data object is
            // returned instead of error data.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }

    }
}
