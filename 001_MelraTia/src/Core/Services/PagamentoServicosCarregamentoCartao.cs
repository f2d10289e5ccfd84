/*
 * Performs a service payment for card recharge, following the same three-path order as
 * PagamentoServicos: a pre-authenticated operation when the data is flagged, a challenged call
 * when answers are present in Input2, and otherwise a plain call that may return challenge
 * positions. Receipts are generated with true as the last argument, and DESCENT is not set on
 * either receipt output.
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
    public class PagamentoServicosCarregamentoCartao : BaseServiceWithChallenge {
        /// <summary>
        /// Realiza o pagamento de Servios
        /// </summary>
        ///<exception cref="XpException"/>
        public override async Task<OutputData> _Invoke() {
            // The method's Input is filled in place and reused as receipt input in every path.
            CAPagamentoServicosMethod method = new CAPagamentoServicosMethod();
            PagamentoServicosMobileInput input = (PagamentoServicosMobileInput)method.Input;

            //Tratar as referencias.
            AlriTo.Core.Data.PagamentoServicosData pagData = (AlriTo.Core.Data.PagamentoServicosData)Input1;

            // Request fields are copied before branching, so the pre-authenticated receipt can use
            // them even though the payment method is not called on that path.
            input.Input.CID = pagData.CID;
            input.Input.ENTIDAD = pagData.ENTIDAD;
            input.Input.REFPAG = pagData.REFPAG;
            input.Input.TAMT = pagData.TAMT;
            input.Input.TipoNotificacao = pagData.TipoNotificacao;
            input.Input.ContactoNotificacao = pagData.ContactoNotificacao;

            // Pre-authentication wins over any challenge answers in Input2.
            if (pagData.IsPreAuthenticated) {

                CAExecutePreAuthenticatedOperationMethod methodPreA = new CAExecutePreAuthenticatedOperationMethod();
                ExecutePreProcessedOperationMobileInput inputPreA = (ExecutePreProcessedOperationMobileInput)methodPreA.Input;
                inputPreA.Input.ReferenceNumber = pagData.PreAuthenticatedReferenceNumber;
                // The amount is converted to decimal for the pre-authenticated operation.
                inputPreA.Input.Amount = Convert.ToDecimal(pagData.TAMT);

                // Captured before the call, so the receipt time is the request start.
                DateTime date = DateTime.Now;
                await CallMethod(methodPreA);

                MethodOutput transactionOutput = methodPreA.Output;
                // The explicit cast throws InvalidCastException if the reply is a different
                // non-null type; a null reply casts to null.
                ExecutePreProcessedOperationOutput transactionOutputCasted = (ExecutePreProcessedOperationOutput)transactionOutput;

                if (transactionOutput != null) {
                    // Built by hand because the pre-authenticated reply is not a payment output;
                    // DESCENT is left unset here.
                    PagamentoServicosOutput pagamentoServicosOutput = new PagamentoServicosOutput
                    {
                        PmcLogEntryID = transactionOutputCasted.PmcLogEntryID,
                        MessageType = transactionOutputCasted.MessageType,
                        Name = transactionOutputCasted.name,
                        ENTIDAD = pagData.ENTIDAD,
                        REFPAG = pagData.REFPAG,
                        TAMT = pagData.TAMT,
                        DataOperacao = date
                    };

                    // The true argument is what this card-recharge service passes, where the plain
                    // service payment passes false.
                    PDFUtils.CreatePDFFromTransaction(pagamentoServicosOutput, input, true);
                }

                // Pending only when a reply came back with MessageType Authentication; otherwise
                // success with IsPending false.
                bool wait = transactionOutputCasted != null && transactionOutputCasted.MessageType == MessageType.Authentication;
                return new SucessData { IsPending = wait };
            }

            // Challenge answers are present, so they go into the request as mobile credentials.
            if (Input2 != null) {
                input.MobileCredentials = new MobileCredentials
                {
                    Value1 = ((ChallengeData)Input2).Value1,
                    Value2 = ((ChallengeData)Input2).Value2,
                    Value3 = ((ChallengeData)Input2).Value3
                };
                await CallMethodWithChallenge(method);

                // The explicit cast throws if Output is a non-null object of another type.
                PagamentoServicosOutput transactionOutput = (PagamentoServicosOutput)method.Output;
                if (transactionOutput != null) {
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, input, true);
                }

                // A null output still yields success, not an error.
                bool wait = transactionOutput != null && transactionOutput.MessageType == MessageType.Authentication;

                return new SucessData { IsPending = wait };
            }
            else {
                // A plain call; a challenge method result means the server wants answers first.
                object result = await CallMethod(method);

                if (result == null) {
                    return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Servicos Method" };
                }
                else {
                    if (result is AlriToChallengeMethod cm) {
                        ChallengePositionsData challengePositions = new ChallengePositionsData();
                        // Unlike the service payment, this uses an explicit cast, so a different
                        // non-null output type throws instead of becoming null.
                        GetMobileChallengeOutput output = (GetMobileChallengeOutput)cm.Output;

                        if (output.MobileChallenge == null) {
                            return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Servicos Method" };
                        }
                        else {
                            // The positions and NotRequired flag are passed straight through to
                            // the caller.
                            challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                            challengePositions.Position1 = output.MobileChallenge.Position1;
                            challengePositions.Position2 = output.MobileChallenge.Position2;
                            challengePositions.Position3 = output.MobileChallenge.Position3;
                            return challengePositions;
                        }
                    }
                    else {
                        // Any non-challenge result reuses the same error message as the null
                        // cases.
                        return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Servicos Method" };
                    }
                }
            }
        }// end Invoke
    } //end class
} // end namespace
