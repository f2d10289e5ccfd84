/*
 * Copies the first input onto the default values method's input and awaits the call. It then
 * copies the typed output into a new output data object.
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
    public class GetDefaultValues : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            // The service builds a DefaultValuesMethod and uses the DefaultValues input and output
            // types.
            var method = new DefaultValuesMethod();
            var input = ((DefaultValuesMobileInput)method.Input).Input;
            var inputData = (DefaultValuesInputData)Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as DefaultValuesOutput;
            var data = new DefaultValuesOutputData();
            // A null or mistyped output returns the empty data object.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
