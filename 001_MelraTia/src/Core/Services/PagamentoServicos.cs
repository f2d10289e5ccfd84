/*
 * Performs a service payment, identified by entity, reference and amount, by choosing one of three
 * paths in a fixed order. If the payment data is flagged as pre-authenticated, a separate
 * pre-authenticated operation is run with the stored reference number and amount, and a receipt is
 * built from its reply. Otherwise, if challenge answers came in Input2, they are attached as
 * mobile credentials and the payment is called with the challenge. With neither, the payment is
 * called plainly, and a challenge reply has its requested positions returned so the answers can be
 * sent in Input2 on a later call.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using System.Threading.Tasks;
using DorroVan;
using System;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.Particular;
using meltania;

namespace MelraTia.Core.Services {
    /// <summary>Decscrizao da classe service</summary>
    public class PagamentoServicos : BaseServiceWithChallenge {
        /// <summary>
        /// Realiza o pagamento de Servios
        /// </summary>
        ///<exception cref="XpException"/>
        public override async Task<OutputData> _Invoke() {
            // The payment method's Input object is filled in place, and the same input object also
            // feeds receipt generation in every path.
            CAPagamentoServicosMethod method = new CAPagamentoServicosMethod();
            PagamentoServicosMobileInput input = (PagamentoServicosMobileInput)method.Input;

            //Tratar as referncias.
            AlriTo.Core.Data.PagamentoServicosData pagData = (AlriTo.Core.Data.PagamentoServicosData)Input1;

            // The explicit cast of Input1 throws InvalidCastException if it holds another data
            // type; these six request fields are copied before the branch, so even the
            // pre-authenticated path has them for its receipt.
            input.Input.CID = pagData.CID;
            input.Input.ENTIDAD = pagData.ENTIDAD;
            input.Input.REFPAG = pagData.REFPAG;
            input.Input.TAMT = pagData.TAMT;
            input.Input.TipoNotificacao = pagData.TipoNotificacao;
            input.Input.ContactoNotificacao = pagData.ContactoNotificacao;

            // This check comes before the Input2 test, so when the flag is set any challenge
            // answers are ignored and the payment method itself is never called.
            if (pagData.IsPreAuthenticated) {

                CAExecutePreAuthenticatedOperationMethod methodPreA = new CAExecutePreAuthenticatedOperationMethod();
                ExecutePreProcessedOperationMobileInput inputPreA = (ExecutePreProcessedOperationMobileInput)methodPreA.Input;
                inputPreA.Input.ReferenceNumber = pagData.PreAuthenticatedReferenceNumber;
                // The pre-authenticated operation takes the amount as a decimal, so TAMT is
                // converted here.
                inputPreA.Input.Amount = Convert.ToDecimal(pagData.TAMT);

                // The time is taken before the call, so the receipt shows when the request
                // started, not when the reply arrived.
                DateTime date = DateTime.Now;
                await CallMethod(methodPreA);

                // The reply is read from the method object after the await, not from the value
                // CallMethod returns.
                MethodOutput transactionOutput = methodPreA.Output;
                ExecutePreProcessedOperationOutput transactionOutputCasted = (ExecutePreProcessedOperationOutput)transactionOutput;

                if (transactionOutput != null) {
                    // The pre-authenticated reply has a different type, so a payment output is
                    // assembled by hand from its log id, message type and name plus the request's
                    // own fields.
                    PagamentoServicosOutput pagamentoServicosOutput = new PagamentoServicosOutput
                    {
                        PmcLogEntryID = transactionOutputCasted.PmcLogEntryID,
                        MessageType = transactionOutputCasted.MessageType,
                        Name = transactionOutputCasted.name,
                        DESCENT = pagData.DESCENT,
                        ENTIDAD = pagData.ENTIDAD,
                        REFPAG = pagData.REFPAG,
                        TAMT = pagData.TAMT,
                        DataOperacao = date
                    };

                    // This service passes false as the last argument, where the card-recharge
                    // service passes true.
                    PDFUtils.CreatePDFFromTransaction(pagamentoServicosOutput, input, false);
                }

                // A null reply still returns success, with IsPending false; only a non-null reply
                // whose MessageType is Authentication marks the operation pending.
                bool wait = transactionOutputCasted != null && transactionOutputCasted.MessageType == MessageType.Authentication;
                return new SucessData { IsPending = wait };
            }

            // A non-null Input2 means the caller already has answers to an earlier challenge.
            if (Input2 != null) {
                input.MobileCredentials = new MobileCredentials();
                input.MobileCredentials.Value1 = ((ChallengeData)Input2).Value1;
                input.MobileCredentials.Value2 = ((ChallengeData)Input2).Value2;
                input.MobileCredentials.Value3 = ((ChallengeData)Input2).Value3;
                // The payment result is read afterwards from method.Output.
                await CallMethodWithChallenge(method);

                PagamentoServicosOutput transactionOutput = (PagamentoServicosOutput)method.Output;
                if (transactionOutput != null) {
                    // DESCENT is copied from the request onto the reply before the receipt is
                    // made.
                    transactionOutput.DESCENT = pagData.DESCENT;

                    PDFUtils.CreatePDFFromTransaction(transactionOutput, input, false);
                }
                bool wait = transactionOutput != null && transactionOutput.MessageType == MessageType.Authentication;
                return new SucessData { IsPending = wait };
            }
            else {
                // Without answers, a returned challenge method means the server asks for a
                // challenge before paying.
                object result = await CallMethod(method);
                if (result == null) {
                    return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Servicos Method" };
                }
                else {
                    // Only a challenge method result leads to positions; its output is cast with
                    // as.
                    if (result is AlriToChallengeMethod cm) {
                        ChallengePositionsData challengePositions = new ChallengePositionsData();
                        GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;
                        if (output.MobileChallenge == null) {
                            return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Servicos Method" };
                        }
                        else {
                            // NotRequired is passed on with the three positions so the caller can
                            // tell whether answers are needed at all.
                            challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                            challengePositions.Position1 = output.MobileChallenge.Position1;
                            challengePositions.Position2 = output.MobileChallenge.Position2;
                            challengePositions.Position3 = output.MobileChallenge.Position3;
                            return challengePositions;
                        }
                    }
                    else {
                        // A non-null result that is not a challenge gets the same message as the
                        // two other error cases, so the message alone does not tell them apart.
                        return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Servicos Method" };
                    }
                }
            }
        }// end Invoke
    } //end class
} // end namespace
