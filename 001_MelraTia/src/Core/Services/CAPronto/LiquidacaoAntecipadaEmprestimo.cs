/*
 * Runs an early loan settlement in two passes, chosen by whether a second input is present.
 * Without it, the method is called normally and a returned challenge method yields the challenge
 * positions for the client to answer. With it, those answers become mobile credentials and the
 * method is called through the challenge path. A PDF is then built from the transaction output,
 * and success data reports whether the transaction is pending. Error returns all carry one fixed
 * message.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.CAPronto;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.ObsaBex;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.CAPronto;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services.CAPronto
{
    public class LiquidacaoAntecipadaEmprestimo : BaseServiceWithChallenge
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new LiquidacaoAntecipadaEmprestimoMethod();
            var input = (LiquidacaoAntecipadaEmprestimoMobileInput)method.Input;
            var inputData = (LiquidacaoAntecipadaEmprestimoInputData)Input1;
            // The first input is copied onto the inner request on both passes, so the second pass
            // resends the same fields.
            PropertyCopier.Copy(inputData, input.Input);
            // Input2 is cast directly to ChallengeData, so a value of any other type throws
            // InvalidCastException.
            if (Input2 != null)
            {
                input.MobileCredentials = new MobileCredentials
                {
                    Value1 = ((ChallengeData)Input2).Value1,
                    Value2 = ((ChallengeData)Input2).Value2,
                    Value3 = ((ChallengeData)Input2).Value3
                };

                await CallMethodWithChallenge(method);

                // The output is read as a TransactionOutput and feeds both the PDF and the pending
                // check.
                var transactionOutput = method.Output as TransactionOutput;
                PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
                // IsPending is true only when the message type is Pending.
                bool wait = (transactionOutput.MessageType == MessageType.Pending);
                return new SucessData { IsPending = wait };
            }
            var result = await CallMethod(method);

            // A null result, or one that is not an AlriToChallengeMethod, becomes error data.
            if (result == null) return new ErrorData { HasError = true, ErrorMessage = "Error no LiquidacaoAntecipadaEmprestimoMethod" };
            if (!(result is AlriToChallengeMethod)) return new ErrorData { HasError = true, ErrorMessage = "Error no LiquidacaoAntecipadaEmprestimoMethod" };

            var cm = result as AlriToChallengeMethod;

            var challengePositions = new ChallengePositionsData();
            var output = cm.Output as GetMobileChallengeOutput;
            // A missing MobileChallenge also becomes error data; otherwise NotRequired and the
            // three positions are passed through unchanged.
            if (output.MobileChallenge == null) return new ErrorData { HasError = true, ErrorMessage = "Error no LiquidacaoAntecipadaEmprestimoMethod" };
            challengePositions.NotRequired = output.MobileChallenge.NotRequired;
            challengePositions.Position1 = output.MobileChallenge.Position1;
            challengePositions.Position2 = output.MobileChallenge.Position2;
            challengePositions.Position3 = output.MobileChallenge.Position3;
            return challengePositions;
        }

    }
}
