/*
 * Runs LevantamentoPPMethod in one of two ways, chosen by whether Input2 is present. Without
 * Input2, CallMethod returns a challenge method whose output gives the challenge positions, and
 * these are sent back. With Input2, its three values become the mobile credentials and the method
 * runs through CallMethodWithChallenge. A transaction output then produces a PDF and a success
 * result whose pending flag follows the message type.
 */
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.MyProject;
using AlriTo.Core.Services;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using meltania.Methods;
using Proxies = meltania.Proxies;
using DorroVan;

namespace MelraTia.Core.Services.MyProject 
{   
    using Utils = AlriTo.Core.Utils.PropertyCopier;
    using Input = MelraTia.Core.Input.MyProject.LevantamentoPpInputData;
    using Output = MelraTia.Core.Output.MyProject.LevantamentoPpOutputData;

    public class LevantamentoPP : BaseServiceWithChallenge 
    {
        public async override Task<DorroVan.OutputData> _Invoke()
        {
            AlriToChallengeMethod cm;
            var method = new LevantamentoPPMethod();

            var input = method.Input as Proxies.MyProject.LevantamentoPpMobileInput;
            var inputData = Input1 as Input;
            // The caller's fields are copied into input.Input before either branch runs, so both
            // branches send the same request data.
            Utils.Copy(inputData, input.Input);

            if (Input2 != null)
            {
                // Value1, Value2 and Value3 from the ChallengeData in Input2 are set as the
                // credentials before the challenged call.
                input.MobileCredentials = new Proxies.MobileCredentials() { Value1 = (Input2 as ChallengeData).Value1, Value2 = (Input2 as ChallengeData).Value2, Value3 = (Input2 as ChallengeData).Value3 };
                await CallMethodWithChallenge(method);
                var transactionOutput = method.Output as Proxies.TransactionOutput;
                // A PDF is created only when the method returned a transaction output. It is built
                // from that output together with the request input.
                if (transactionOutput != null) PDFUtils.CreatePDFFromTransaction(transactionOutput as Proxies.MyProject.LevantamentoPpOutput, input);
                if (transactionOutput == null) return new ErrorData() { HasError = true, ErrorMessage = "Error no LevantamentoPP Method" };
                // IsPending is true only when the transaction's message type is Warning; any other
                // type gives false.
                return new SucessData() { IsPending = (transactionOutput.MessageType == Proxies.MessageType.Warning) };
            }
            else
            {
                var result = await CallMethod(method);

                // The condition assigns cm and tests it in one step, so cm is set for the lines
                // below only when the result is an AlriToChallengeMethod.
                if (result == null || (cm = result as AlriToChallengeMethod) == null) return new ErrorData() { HasError = true, ErrorMessage = "Error no LevantamentoPP Method" };

                var output = cm.Output as Proxies.GetMobileChallengeOutput;
                // A missing MobileChallenge returns the same error message as the other failure
                // paths, so the message alone doesn't show which check failed.
                if (output.MobileChallenge == null) return new ErrorData() { HasError = true, ErrorMessage = "Error no LevantamentoPP Method" };

                // NotRequired and the three positions are copied from the MobileChallenge into the
                // response.
                return new ChallengePositionsData() { NotRequired = output.MobileChallenge.NotRequired, Position1 = output.MobileChallenge.Position1, Position2 = output.MobileChallenge.Position2, Position3 = output.MobileChallenge.Position3 };

            }
        }

    }
}
