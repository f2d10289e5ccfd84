/*
 * Runs an operation in two rounds driven by whether Input2 is set. Without Input2, CallMethod is
 * expected to return a challenge method, and its output supplies the positions the client must
 * answer. With Input2, the answers are placed on the mobile input and CallMethodWithChallenge runs
 * the operation. If that call produces a result, a PDF is built from it and its fields are copied
 * into the returned output data.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.DPNet;
using AlriTo.Core.Framework.Proxies.DPNet;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Output.DPNet;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.DPNet
{
    public class AberturaConta : BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new AberturaContaMethod();

            var mobileInput = (AberturaContaMobileInput) method.Input;
            var inputData = (AberturaContaInputData) Input1;

            // Request fields are copied before the branch, so both the challenge request and the
            // final call carry the same data.
            PropertyCopier.Copy(inputData, mobileInput.Input);

            // A present Input2 means the client is answering a challenge; an absent one means the
            // positions have not yet been requested.
            if (Input2 != null)
            {
                var input2 = (ChallengeData) Input2;
                mobileInput.MobileCredentials =
                    new MobileCredentials {Value1 = input2.Value1, Value2 = input2.Value2, Value3 = input2.Value3};
                await CallMethodWithChallenge(method);
                var transactionOutput = (AberturaContaOutput) method.Output;
                if (transactionOutput != null)
                {
                    // When the call leaves no output, no PDF is built.
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, mobileInput);
                }


                var data = new AberturaContaOutputData();

                var output = (AberturaContaOutput) method.Output;
                if (output == null)
                {
                    // A missing output returns an empty output data object, not an error.
                    return data;
                }

                PropertyCopier.Copy(output, data);
                return data;
            }
            else
            {
                var result = await CallMethod(method);
                // A null result, or any result that is not a challenge method, ends the first
                // round with an error result.
                if ((result == null || !(result is AlriToChallengeMethod)))
                {
                    return new ErrorData {HasError = true, ErrorMessage = "Error no UpdateCreditCardProcess Method"};
                }

                var cm = result as AlriToChallengeMethod;
                var challengePositions = new ChallengePositionsData();
                var challengeOutput = (GetMobileChallengeOutput) cm.Output;
                // Positions are copied field by field only when the challenge output carries a
                // MobileChallenge.
                if (challengeOutput.MobileChallenge == null)
                {
                    return new ErrorData {HasError = true, ErrorMessage = "Error no UpdateCreditCardProcess Method"};
                }

                challengePositions.NotRequired = challengeOutput.MobileChallenge.NotRequired;
                challengePositions.Position1 = challengeOutput.MobileChallenge.Position1;
                challengePositions.Position2 = challengeOutput.MobileChallenge.Position2;
                challengePositions.Position3 = challengeOutput.MobileChallenge.Position3;
                return challengePositions;
            }
        }
    }
}
