/*
 * Copies the first input onto the document method's inner input and awaits the call. It then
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
    public class GetDocument : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new GetDocumentMethod();
            var input = ((GetDocumentMobileInput)method.Input).Input;
            var inputData = (GetDocumentInputData)Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as GetDocumentOutput;
            var data = new GetDocumentOutputData();
            // When the output is null or not a GetDocumentOutput, the empty data object is
            // returned.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }

    }

}
