/*
 * Pays a Social Security contribution, using only two paths because there is no pre-authenticated
 * branch. The request is filled from Input1, except the amount, which comes from the shared
 * TransactionManager.Current.ConsultationAmount. If challenge answers are in Input2, the payment
 * is called with the challenge and a receipt is made; otherwise a plain call either returns
 * challenge positions or an error.
 */
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Data;
using DorroVan;
using System.Threading.Tasks;
using AlriTo.Core.Services;
using System;
using MelraTia.App;

namespace MelraTia.Core.Services {
    /// <summary>Decscrizao da classe service</summary>
    public class PagamentosSegSocial : BaseServiceWithChallenge {
        /// <summary>
        /// Method para efectuar pagamentos de Segurana Social.
        /// </summary>
        ///<exception cref="XpException"/>
        public override async Task<OutputData> _Invoke() {
            //A nvel de mtodo encontramos o invoke
            CAPagamentosSegSocialMethod method = new CAPagamentosSegSocialMethod();
            // The as cast yields null for another input type, and the first member access below
            // would then throw NullReferenceException; the same applies to Input1.
            PagamentosSegSocialMobileInput input = method.Input as PagamentosSegSocialMobileInput;

            //Tratar as referncias.
            AlriTo.Core.Data.PagamentoSegSocialData pagamentoSegSocialData = Input1 as AlriTo.Core.Data.PagamentoSegSocialData;

            input.Input.Account = pagamentoSegSocialData.account;
            // The amount does not come from the payment data but from shared state, so it is
            // whatever ConsultationAmount holds when this runs.
            input.Input.Amount = TransactionManager.Current.ConsultationAmount;
            input.Input.MonthPayment = pagamentoSegSocialData.monthPayment;
            input.Input.PaymentFrequenceType = pagamentoSegSocialData.paymentFrequenceType;
            input.Input.PaymentType = pagamentoSegSocialData.paymentType;
            input.Input.PaymentUnit = pagamentoSegSocialData.paymentUnit;
            input.Input.SsId = pagamentoSegSocialData.ssId;
            input.Input.SsIdCompany = pagamentoSegSocialData.ssIdCompany;
            input.Input.YearPayment = pagamentoSegSocialData.yearPayment;
            input.Input.MonthlyRemunerationValue = pagamentoSegSocialData.monthlyRemunerationValue;
            input.Input.PaymentDescription = pagamentoSegSocialData.paymentDescription;
            input.Input.PaymentFrequenceDescription = pagamentoSegSocialData.paymentFrequenceDescription;

            // Input2 holds the answers to a challenge issued by an earlier plain call.
            if (Input2 != null) {//Com Challenge
                input.MobileCredentials = new MobileCredentials();

                // Each value re-casts Input2 with as, so a different type throws
                // NullReferenceException here.
                input.MobileCredentials.Value1 = (Input2 as ChallengeData).Value1;
                input.MobileCredentials.Value2 = (Input2 as ChallengeData).Value2;
                input.MobileCredentials.Value3 = (Input2 as ChallengeData).Value3;

                //usamos o mtodo do base service que trabalha com challenge method
                await CallMethodWithChallenge(method);
                // A reply of another type becomes null, which skips the receipt and returns
                // success with IsPending false.
                TransactionOutput transactionOutput = method.Output as TransactionOutput;
                // The receipt overload used here takes only the output and the input.
                if (transactionOutput != null) {
                    // o jsonWrapper diferente do TransferenciaOutput
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
                }
                // Pending means the reply's MessageType is Authentication.
                bool wait = transactionOutput != null && transactionOutput.MessageType == MessageType.Authentication;
                return new SucessData { IsPending = wait };
            }
            else {//sem challenge
                object result;
                // A plain call; a challenge method result means answers are needed before the
                // payment goes through.
                result = await CallMethod(method);
                if (result == null) {
                    return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Seg Social Method" };
                }
                else {
                    if (result is AlriToChallengeMethod) {
                        AlriToChallengeMethod cm = result as AlriToChallengeMethod;
                        ChallengePositionsData challengePositions = new ChallengePositionsData();
                        GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;
                        // Positions are copied only when the challenge object exists; a missing
                        // one is reported as an error.
                        if (output.MobileChallenge != null) {
                            challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                            challengePositions.Position1 = output.MobileChallenge.Position1;
                            challengePositions.Position2 = output.MobileChallenge.Position2;
                            challengePositions.Position3 = output.MobileChallenge.Position3;
                            return challengePositions;
                        }
                        else {
                            return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Seg Social Method" };
                        }
                    }
                    else {
                        // A non-null result that is not a challenge is also reported as an error
                        // with the same message.
                        return new ErrorData { HasError = true, ErrorMessage = "Error no Pagamento Seg Social Method" };
                    }
                }
            }
        }// end Invoke
    }//end class
}// end namespace
