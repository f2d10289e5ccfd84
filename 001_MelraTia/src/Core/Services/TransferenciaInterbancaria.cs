/*
 * Makes an interbank transfer to a NIB, sending the fixed operation code "12" with every request
 * and adding a notification only when a contact is given. A pre-authenticated transfer bypasses
 * the transfer method and runs the pre-authenticated operation, and its reply goes straight to the
 * receipt. Otherwise challenge answers in Input2 lead to a challenged call, and without them a
 * plain call returns challenge positions or an error.
 */
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services {

    public class TransferenciaInterbancaria : BaseServiceWithChallenge {

        public override async Task<OutputData> _Invoke() {
            //A nvel de método encontramos o invoke
            JalriRoenciaInterbancariaMethod method = new JalriRoenciaInterbancariaMethod();
            // Input is filled in place and reused as receipt input in every path.
            TransferenciaInterbancariaMobileInput input = method.Input as TransferenciaInterbancariaMobileInput;

            //Tratar as referências.
            AlriTo.Core.Data.TransferenciaData transfData = Input1 as AlriTo.Core.Data.TransferenciaData;
            input.Input.accountNumber = transfData.accountNumber;
            input.Input.amount = transfData.amount;
            input.Input.description = transfData.description;
            input.Input.nib = transfData.nib;
            // The operation code is fixed, not taken from the transfer data.
            input.Input.operationCode = "12";
            input.Input.nomeBeneficiario = transfData.nomeBeneficiario;

            AlriTo.Core.Data.TransferenciaInterbancariaInputNotificacaoDetalhe notificacao = transfData.Notificacao;
            // The notification is attached only when a contact string of at least one character
            // exists; a null or empty contact leaves Notificacao unset.
            if (notificacao != null && notificacao.Contacto != null && notificacao.Contacto.Length > 0) {
                input.Input.Notificacao = new meltania.Proxies.TransferenciaInterbancariaInputNotificacaoDetalhe()
                {
                    Contacto = notificacao.Contacto,
                    Tipo = notificacao.Tipo
                };
            }

            // Checked before Input2, so challenge answers are ignored for pre-authenticated
            // transfers.
            if (transfData.IsPreAuthenticated) {

                CAExecutePreAuthenticatedOperationMethod methodPreA = new CAExecutePreAuthenticatedOperationMethod();
                meltania.Proxies.Particular.ExecutePreProcessedOperationMobileInput inputPreA = methodPreA.Input as meltania.Proxies.Particular.ExecutePreProcessedOperationMobileInput;
                inputPreA.Input.ReferenceNumber = transfData.PreAuthenticatedReferenceNumber;
                // The transfer amount is converted to decimal for the pre-authenticated operation.
                inputPreA.Input.Amount = Convert.ToDecimal(transfData.amount);

                await CallMethod(methodPreA);

                MethodOutput transactionOutput = methodPreA.Output;
                // Unlike the payment services, this reply is passed to the receipt as it is, with
                // no hand-built output and no timestamp.
                meltania.Proxies.Particular.ExecutePreProcessedOperationOutput transactionOutputCasted = transactionOutput as meltania.Proxies.Particular.ExecutePreProcessedOperationOutput;
                if (transactionOutput != null) {
                    // o jsonWrapper não existe no TransferenciaOutput
                    PDFUtils.CreatePDFFromTransaction(transactionOutputCasted, input);
                }

                // Success is returned even with no reply; pending only for an Authentication
                // message.
                return new SucessData { IsPending = transactionOutputCasted != null && transactionOutputCasted.MessageType == MessageType.Authentication };
            }

            //usamos o mtodo do base service que trabalha com challenge method
            if (Input2 != null) {
                // With as, another Input2 type becomes null and the next line throws
                // NullReferenceException.
                ChallengeData inputData = Input2 as ChallengeData;
                input.MobileCredentials = new MobileCredentials
                {
                    Value1 = inputData.Value1,
                    Value2 = inputData.Value2,
                    Value3 = inputData.Value3
                };
                await CallMethodWithChallenge(method);
                // Another output type becomes null, which skips the receipt and gives IsPending
                // false.
                TransferenciaInterbancariaOutput transactionOutput = method.Output as TransferenciaInterbancariaOutput;
                if (transactionOutput != null) {
                    // o jsonWrapper diferente do TransferenciaOutput
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
                }
                return new SucessData { IsPending = transactionOutput != null && transactionOutput.MessageType == MessageType.Authentication };
            }
            else {
                // Without answers, the expected result is a challenge method.
                AlriToMethod result = await CallMethod(method);

                // Null and non-challenge results are both errors here.
                if (result == null || !(result is AlriToChallengeMethod)) {
                    return new ErrorData { HasError = true, ErrorMessage = "Error no Transfer Method" };
                }
                AlriToChallengeMethod cm = result as AlriToChallengeMethod;
                ChallengePositionsData challengePositions = new ChallengePositionsData();

                GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;

                // The order of these two checks matters: a non-null output without a challenge is
                // an error, and only after both checks is MobileChallenge known to be non-null.
                if (output != null && output.MobileChallenge == null) {
                    return new ErrorData { HasError = true, ErrorMessage = "Error no Transfer Method" };
                }

                // A missing or differently typed output returns empty positions with default
                // values rather than an error.
                if (output == null) {
                    return challengePositions;
                }

                // NotRequired and the three positions are passed to the caller.
                challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                challengePositions.Position1 = output.MobileChallenge.Position1;
                challengePositions.Position2 = output.MobileChallenge.Position2;
                challengePositions.Position3 = output.MobileChallenge.Position3;
                return challengePositions;
            }
        }
    }
}
