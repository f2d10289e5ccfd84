/*
 * Copies the first input onto the proposal method's inner input and awaits the call. It then maps
 * the typed output into a new output data object.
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

    public class CreateProposal : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CreateProposalMethod();
            var input = ((CreateProposalMobileInput)method.Input).Input;
            var inputData = (CreateProposalInputData)Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as CreateProposalOutput;
            var data = new CreateProposalOutputData();
            // When the output is null or of another type, the caller gets the empty data object,
            // not error data.
            if (output == null) return data;
            PropertyCopier.Copy(output, data);
            return data;
        }
    }

}
