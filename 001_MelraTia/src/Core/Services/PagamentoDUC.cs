/*
 * Fills the DUC payment request from the first input and then runs it in one of two modes, chosen
 * by whether a second input is present. Without a second input the method is called plainly, and
 * ChallengeAnswer turns the reply into positions or an error. With a second input, its three
 * values are attached as credentials and the call goes through the challenge path. A receipt PDF
 * is built only when a payment output comes back.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using System.Threading.Tasks;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;
using MelraTia.App;

namespace MelraTia.Core.Services {
    /// <summary>
    /// Pays a state document (DUC). A first call without challenge data asks for the matrix-card
    /// positions; the call with them pays and builds the receipt for the payment type in course.
    /// </summary>
    public class PagamentoDUC : BaseServiceWithChallenge {
        public override async Task<OutputData> _Invoke() {
            CAPagamentoDUCMethod method = new CAPagamentoDUCMethod();
            PagamentoDUCMobileInput input = (PagamentoDUCMobileInput)method.Input;
            PagamentoDUCData ducData = (PagamentoDUCData)Input1;

            input.Input.Montante = ducData.Montante;
            input.Input.NrContaDO = ducData.NrContaDO;
            input.Input.DUC = ducData.DUC;
            input.Input.NIF = ducData.NIF;
            input.Input.Periodo = ducData.Periodo;
            input.Input.DescricaoPeriodo = ducData.DescricaoPeriodo;
            input.Input.Ano = ducData.Ano;
            input.Input.DescImposto = ducData.DescImposto;

            // A null second input marks the first round trip. Each round builds a fresh method
            // object, so the field copies above are needed in both rounds.
            if (Input2 == null) {
                return ChallengeAnswer.From(await CallMethod(method), "Error no Pagamento DUC Method");
            }

            ChallengeData challenge = (ChallengeData)Input2;
            input.MobileCredentials = new MobileCredentials { Value1 = challenge.Value1, Value2 = challenge.Value2, Value3 = challenge.Value3 };
            await CallMethodWithChallenge(method);

            PagamentoDUCOutput transactionOutput = method.Output as PagamentoDUCOutput;
            if (transactionOutput != null) {
                PDFUtils.CreatePDFFromTransaction(transactionOutput, input, TransactionManager.Current.StatePaymentType);
            }
            // IsPending is true only when an output came back with the Authentication message
            // type; no output gives a success that is not pending.
            return new SucessData { IsPending = transactionOutput != null && transactionOutput.MessageType == MessageType.Authentication };
        }
    }
}
