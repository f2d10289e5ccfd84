using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Methods;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using meltania.Methods;
using meltania.Proxies;
using MelraTia.Core.ViewModels.Cards;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class PagamentoCartaoCredito : BaseServiceWithChallenge
    {
        public override async Task<OutputData> _Invoke()
        {
            CAPagamentoCtaCartaoV2Method method = new CAPagamentoCtaCartaoV2Method();
            var Input = (PagamentoCtaCartaoV2MobileInput)method.Input;

            // Input1 is cast once per field, so all five lines need it to be a
            // PagamentoCartaoCreditoData. Unlike InserirRetirarCartaoListaNegra, NrCartao is sent
            // as given, without CardHelper.
            Input.Input.NrCtaCartao = ((PagamentoCartaoCreditoData)Input1).NrCtaCartao;
            Input.Input.IdCanal = ((PagamentoCartaoCreditoData)Input1).IdCanal;
            Input.Input.NrCtaDO = ((PagamentoCartaoCreditoData)Input1).NrCtaDO;
            Input.Input.Montante = ((PagamentoCartaoCreditoData)Input1).Montante; 
            Input.Input.NrCartao= ((PagamentoCartaoCreditoData)Input1).NrCartao; 
         

            if (Input2 != null)
            {
                // A new MobileCredentials replaces any earlier one on the input. Value1 to Value3
                // are copied in the same order they hold in ChallengeData.
                Input.MobileCredentials = new MobileCredentials();
                Input.MobileCredentials.Value1 = ((ChallengeData)Input2).Value1;
                Input.MobileCredentials.Value2 = ((ChallengeData)Input2).Value2;
                Input.MobileCredentials.Value3 = ((ChallengeData)Input2).Value3;
                await CallMethodWithChallenge(method);

                if (method.Output is TransactionOutput transactionOutput)
                {
                    // The PDF helper is passed the transaction output together with the payment
                    // input filled above.
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, Input);

                }

                return new SucessData();
            }
            else
            {

                // This round ends by handing back the challenge positions. The caller must invoke
                // the service again with Input2 set before the payment is sent with credentials.
                object resp = await CallMethod(method);
                
                AlriToChallengeMethod cm = resp as AlriToChallengeMethod;
                ChallengePositionsData challengePositions = new ChallengePositionsData();
                challengePositions.NotRequired =
                    ((GetMobileChallengeOutput)cm.Output).MobileChallenge.NotRequired;
                challengePositions.Position1 =
                   ((GetMobileChallengeOutput)cm.Output).MobileChallenge.Position1;
                challengePositions.Position2 =
                   ((GetMobileChallengeOutput)cm.Output).MobileChallenge.Position2;
                challengePositions.Position3 =
                   ((GetMobileChallengeOutput)cm.Output).MobileChallenge.Position3;

                return challengePositions;
            }
        }
    }
}
