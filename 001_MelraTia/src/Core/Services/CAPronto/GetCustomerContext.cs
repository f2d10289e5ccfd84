/*
 * Copies the first input onto the customer context method's inner input and awaits the call. It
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
    public class GetCustomerContext : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new GetCustomerContextMethod();
            var input = ((GetCustomerContextMobileInput)method.Input).Input;
            var inputData = (GetCustomerContextInputData)Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as GetCustomerContextOutput;
            var data = new GetCustomerContextOutputData();
            // A null or differently typed output yields the empty data object instead of an error.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }

    }
}
