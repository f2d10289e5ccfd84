/*
 * Runs one loan operation in two passes, chosen by whether a second input is present. On the first
 * pass the method is called normally. If that call returns a challenge method, the challenge
 * positions the client must answer are returned. On the second pass the client's answers are
 * attached as mobile credentials and the method is called through the challenge path. A PDF is
 * then built from the transaction output, and a success result reports whether the transaction is
 * pending. Each error return carries the same fixed message.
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
    public class AmortizacaoEmprestimo : BaseServiceWithChallenge
    {

        public override async Task<OutputData> _Invoke()
        {
            var method = new AmortizacaoEmprestimoMethod();
            var input = (AmortizacaoEmprestimoMobileInput)method.Input;
            var inputData = (AmortizacaoEmprestimoInputData)Input1;
            // The first input's properties are copied onto the inner request on both passes, so
            // the second pass sends the same request fields as the first.
            PropertyCopier.Copy(inputData, input.Input);
            // A non-null Input2 selects the second pass; it is cast directly to ChallengeData, so
            // any other type throws InvalidCastException.
            if (Input2 != null)
            {
                input.MobileCredentials = new MobileCredentials
                {
                    Value1 = ((ChallengeData)Input2).Value1,
                    Value2 = ((ChallengeData)Input2).Value2,
                    Value3 = ((ChallengeData)Input2).Value3,
                };

                await CallMethodWithChallenge(method);
                var transactionOutput = method.Output as TransactionOutput;
                // An output that is null or not a TransactionOutput becomes error data, and no PDF
                // is created.
                if (transactionOutput == null)
                {
                    return new ErrorData { HasError = true, ErrorMessage = "Error no AmortizacaoEmprestimo Method" };
                }
                PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
                // Only a Pending message type sets IsPending to true; any other type gives false.
                bool wait = (transactionOutput.MessageType == MessageType.Pending);
                return new SucessData { IsPending = wait };
            }

            // On the first pass the call result must be a non-null AlriToChallengeMethod; anything
            // else becomes error data.
            object result = await CallMethod(method);
            if (result == null)
            {
                return new ErrorData { HasError = true, ErrorMessage = "Error no AmortizacaoEmprestimo Method" };
            }

            if (!(result is AlriToChallengeMethod))
            {
                return new ErrorData { HasError = true, ErrorMessage = "Error no AmortizacaoEmprestimo Method" };
            }

            AlriToChallengeMethod cm = result as AlriToChallengeMethod;

            var challengePositions = new ChallengePositionsData();

            GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;
            // A missing MobileChallenge also becomes error data.
            if (output.MobileChallenge == null)
            {
                return new ErrorData { HasError = true, ErrorMessage = "Error no AmortizacaoEmprestimo Method" };
            }

            // NotRequired and the three positions are passed through unchanged for the client to
            // answer.
            challengePositions.NotRequired = output.MobileChallenge.NotRequired;
            challengePositions.Position1 = output.MobileChallenge.Position1;
            challengePositions.Position2 = output.MobileChallenge.Position2;
            challengePositions.Position3 = output.MobileChallenge.Position3;

            return challengePositions;
        }

    }

}
