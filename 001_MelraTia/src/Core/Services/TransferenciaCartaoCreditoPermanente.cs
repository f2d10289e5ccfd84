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
    public class TransferenciaCartaoCreditoPermanente : BaseServiceWithChallenge
    {
        public override async Task<OutputData> _Invoke()
        {
            JalriRoenciaDividaCtaCartaoCtaPermanenteMethod method = new JalriRoenciaDividaCtaCartaoCtaPermanenteMethod();
            var Input = (TransferenciaDividaCtaCartaoCtaPermanenteMobileInput)method.Input;
            // Input1 is cast once into a local rather than once per field. An input of another
            // type therefore throws here, before any call is made.
            TransferenciaContaPermanenteData transferenciaContaPermanenteData =
                (TransferenciaContaPermanenteData)Input1;

            // The source field NrCtaCartao maps to the request's ContaCartao; the names differ, so
            // this line is where they are matched.
            Input.Input.ContaCartao = transferenciaContaPermanenteData.NrCtaCartao;
            Input.Input.Montante = transferenciaContaPermanenteData.Montante;
            Input.Input.ContaPermanente = transferenciaContaPermanenteData.ContaPermanente;

            // Input2 being non-null means the caller is answering a challenge returned by an
            // earlier plain call.
            if (Input2 != null)
            {
                Input.MobileCredentials = new MobileCredentials();
                Input.MobileCredentials.Value1 = ((ChallengeData)Input2).Value1;
                Input.MobileCredentials.Value2 = ((ChallengeData)Input2).Value2;
                Input.MobileCredentials.Value3 = ((ChallengeData)Input2).Value3;
                await CallMethodWithChallenge(method);

                if (method.Output is TransactionOutput transactionOutput)
                {
                    // The PDF helper receives the transaction output and the request input holding
                    // both accounts and the amount.
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, Input);

                }

                return new SucessData();
            }
            else
            {

                object resp = await CallMethod(method);
                
                // The positions for the caller come from the challenge method's
                // GetMobileChallengeOutput, including NotRequired.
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
