/*
 * Copies the caller's data into the method's input once, then takes one of three paths. Input1
 * always holds the data, and Input2, when set, holds the challenge answer. Both paths that run an
 * operation build a receipt through PDFUtils from the same copied input. They return SucessData,
 * whose IsPending reports whether the answer still asks for authentication.
 */
using System;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using System.Threading.Tasks;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.Particular;

namespace MelraTia.Core.Services {
    /// <summary>
    /// Tops up a phone or pays a service by reference. A pre-authorised operation only executes the
    /// stored one; otherwise a first call without challenge data asks for the matrix-card positions
    /// and the call with them pays and builds the receipt.
    /// </summary>
    public class CarregamentoTelemovel : BaseServiceWithChallenge {
        /// <summary>
        /// The result is either SucessData or the ChallengeAnswer from the first call without
        /// credentials.
        /// </summary>
        public override async Task<OutputData> _Invoke() {
            CACarregamentoTelemovelInternetMethod method = new CACarregamentoTelemovelInternetMethod();
            CarregamentoTelemovelInternetMobileInput input = (CarregamentoTelemovelInternetMobileInput)method.Input;
            // Input1 must be CarregamentoTelemovelData, or this cast throws InvalidCastException.
            CarregamentoTelemovelData data = (CarregamentoTelemovelData)Input1;

            // The fields are copied before branching because the pre-authenticated path also needs
            // this input for its receipt.
            input.Input.entityId = data.entityId;
            input.Input.account = data.account;
            input.Input.reference = data.reference;
            input.Input.amount = data.amount;
            input.Input.nif = data.nif;
            input.Input.TipoNotificacao = data.TipoNotificacao;
            input.Input.ContactoNotificacao = data.ContactoNotificacao;
            input.Input.Entidade = data.Entidade;
            input.Input.CodigoParametro = data.CodigoParametro;
            input.Input.ReferenciaEspecial = data.ReferenciaEspecial;
            input.Input.ReferenciaAdicional = data.ReferenciaAdicional;
            input.Input.IsSpecialReference = data.IsSpecialReference;
            input.Input.Service = data.Service;
            input.Input.Product = data.Product;

            // A stored operation is only executed, so no challenge is asked for and Input2 is not
            // read.
            if (data.IsPreAuthenticated) {
                CAExecutePreAuthenticatedOperationMethod methodPreA = new CAExecutePreAuthenticatedOperationMethod();
                ExecutePreProcessedOperationMobileInput inputPreA = (ExecutePreProcessedOperationMobileInput)methodPreA.Input;
                inputPreA.Input.ReferenceNumber = data.PreAuthenticatedReferenceNumber;
                // Converts amount to decimal, the type the pre-authenticated input takes.
                inputPreA.Input.Amount = Convert.ToDecimal(data.amount);
                // The call's result is not read; the outcome is taken from methodPreA.Output
                // below.
                await CallMethod(methodPreA);

                ExecutePreProcessedOperationOutput preAOutput = methodPreA.Output as ExecutePreProcessedOperationOutput;
                if (preAOutput != null) {
                    // The receipt is built from a new output object holding only the log id,
                    // message type and name of the executed operation.
                    PDFUtils.CreatePDFFromTransaction(new CarregamentoTelemovelInternetOutput { PmcLogEntryID = preAOutput.PmcLogEntryID, MessageType = preAOutput.MessageType, name = preAOutput.name }, input);
                }
                // IsPending is true only for a MessageType of Authentication, and a missing or
                // other output gives false.
                return new SucessData { IsPending = preAOutput != null && preAOutput.MessageType == MessageType.Authentication };
            }

            if (Input2 == null) {
                // The first call, without credentials, turns the method's answer into a
                // ChallengeAnswer with this text as its error message.
                return ChallengeAnswer.From(await CallMethod(method), "Error no Carregamento Telemovel Method");
            }

            // Input2 must be ChallengeData, or this cast throws InvalidCastException.
            ChallengeData challenge = (ChallengeData)Input2;
            // The three values of the challenge answer go into the credentials of the same input
            // built above.
            input.MobileCredentials = new MobileCredentials { Value1 = challenge.Value1, Value2 = challenge.Value2, Value3 = challenge.Value3 };
            await CallMethodWithChallenge(method);

            CarregamentoTelemovelInternetOutput transactionOutput = method.Output as CarregamentoTelemovelInternetOutput;
            // A receipt is built only when the output has the expected type.
            if (transactionOutput != null) {
                PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
            }
            // Same rule as the pre-authenticated path: pending only when the answer asks for
            // authentication.
            return new SucessData { IsPending = transactionOutput != null && transactionOutput.MessageType == MessageType.Authentication };
        }
    }
}
