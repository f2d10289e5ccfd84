/*
 * Changes the payment mode of a credit card account in two rounds. Without Input2 the method is
 * called plainly and the reply's challenge positions are returned for the user to answer. With
 * Input2 the three answers are attached and the method runs through CallMethodWithChallenge. When
 * the reply has the expected type, a PDF of the transaction is produced from the output and the
 * input. The second round returns SucessData whether or not the PDF was made.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class AlteracaoModalidadePagamentoCartaoCredito : BaseServiceWithChallenge
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAAlteracaoModalidadePagamentoCartaoCreditoMethod();
            var input = method.Input as AlteracaoModalidadePagamentoCartaoCreditoMobileInput;
            input.Input.ModalidadePagamento = (Input1 as AlteracaoModalidadePagamentoCartaoCreditoData).ModalidadePagamento;
            input.Input.NrContaCartao = (Input1 as AlteracaoModalidadePagamentoCartaoCreditoData).NrContaCartao;

            //Se o challenge for enviado
            if(Input2 != null)
            {
                // Here the credentials are set on the mobile input object itself, not on
                // input.Input.
                input.MobileCredentials = new MobileCredentials();
                input.MobileCredentials.Value1 = (Input2 as ChallengeData).Value1;
                input.MobileCredentials.Value2 = (Input2 as ChallengeData).Value2;
                input.MobileCredentials.Value3 = (Input2 as ChallengeData).Value3;

                await CallMethodWithChallenge(method);

                AlteracaoModalidadePagamentoCartaoCreditoOutput transactionOutput = method.Output as AlteracaoModalidadePagamentoCartaoCreditoOutput;
                if (transactionOutput != null)
                {
                    // The PDF is built only from a correctly typed output; otherwise the method
                    // still reports success.
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
                }

                return new SucessData();
            }
            else
            {
                var result = await CallMethod(method);

                // First round: the reply is read as a challenge method, and its output supplies
                // NotRequired and the three positions.
                var cm = result as AlriToChallengeMethod;

                var challengePositions = new ChallengePositionsData()
                {
                    NotRequired = (cm.Output as GetMobileChallengeOutput).MobileChallenge.NotRequired,
                    Position1 = (cm.Output as GetMobileChallengeOutput).MobileChallenge.Position1,
                    Position2 = (cm.Output as GetMobileChallengeOutput).MobileChallenge.Position2,
                    Position3 = (cm.Output as GetMobileChallengeOutput).MobileChallenge.Position3
                };

                return challengePositions;
            }

        }
    }
}
