/*
 * Follows the same two-round challenge flow. Without Input2 it requests and returns the challenge
 * positions. With Input2 it sends the answers, builds a PDF from the result and returns a success
 * result instead of copying output fields. IsPending on that result tells the caller whether the
 * reply's message type is an approval request for the operation.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.MyProject;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.MyProject;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Services.MyProject
{
    public class LiquidacaoTotalPoupanca : BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new LiquidacaoTotalPoupancaMethod();

            var mobileInput = (LiquidacaoTotalPoupanalriToInput) method.Input;
            var inputData = (LiquidacaoTotalPoupancaInputData) Input1;

            PropertyCopier.Copy(inputData, mobileInput.Input);
            if (Input2 != null)
            {
                var input2 = (ChallengeData) Input2;
                mobileInput.MobileCredentials =
                    new MobileCredentials {Value1 = input2.Value1, Value2 = input2.Value2, Value3 = input2.Value3};
                await CallMethodWithChallenge(method);
                // The output is read as the general transaction type, then cast with as to the
                // specific output type only for the PDF; a different runtime type would pass null
                // there.
                var transactionOutput = (TransactionOutput) method.Output;
                if (transactionOutput != null)
                {
                    PDFUtils.CreatePDFFromTransaction(transactionOutput as LiquidacaoTotalPoupancaOutput, mobileInput);
                }


                // When there is no output, the null-conditional comparison makes IsPending false.
                return new SucessData
                {
                    IsPending = transactionOutput?.MessageType == MessageType.APPROVE_REQUEST_OPERATION,
                    Message = "1"
                };
            }

            var result = await CallMethod(method);
            // The pattern match binds cm only for a non-null challenge method, so null and any
            // other result type both take the error path.
            if (result == null || !(result is AlriToChallengeMethod cm))
            {
                return new ErrorData {HasError = true, ErrorMessage = "Error no LiquidacaoTotalPoupanca Method"};
            }
            else
            {
                var challengeOutput = (GetMobileChallengeOutput) cm.Output;
                // A challenge output without a MobileChallenge is reported as an error rather than
                // as empty positions.
                if (challengeOutput.MobileChallenge == null)
                {
                    return new ErrorData {HasError = true, ErrorMessage = "Error no LiquidacaoTotalPoupanca Method"};
                }

                var challengePositions = new ChallengePositionsData
                {
                    NotRequired = challengeOutput.MobileChallenge.NotRequired,
                    Position1 = challengeOutput.MobileChallenge.Position1,
                    Position2 = challengeOutput.MobileChallenge.Position2,
                    Position3 = challengeOutput.MobileChallenge.Position3
                };
                return challengePositions;
            }
        }
    }
}
