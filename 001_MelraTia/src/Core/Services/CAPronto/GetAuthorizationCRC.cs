/*
 * Copies the first input onto the authorization method's inner input and awaits the call. It then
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
    public class GetAuthorizationCRC : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new GetAuthorizationCRCMethod();
            var input = ((GetAuthorizationCRCMobileInput)method.Input).Input;
            var inputData = (GetAuthorizationCRCInputData)Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as GetAuthorizationCRCOutput;
            var data = new GetAuthorizationCRCOutputData();
            // If the output is null or not a GetAuthorizationCRCOutput, the empty data object is
            // returned unchanged.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
