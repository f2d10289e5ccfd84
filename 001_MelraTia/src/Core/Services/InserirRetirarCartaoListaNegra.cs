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
    public class InserirRetirarCartaoListaNegra : BaseServiceWithChallenge
    {
        public override async Task<OutputData> _Invoke()
        {
            CAInserirRetirarCartaoListaNegraMethod method = new CAInserirRetirarCartaoListaNegraMethod();
            var Input = (InserirRetirarCartaoListaNegraMobileInput)method.Input;

            ActivarCartaoData activCardInputData = (ActivarCartaoData)Input1;

            // Only the form produced by CardHelper from the full number goes on the request.
            // NomeCartao and AccaoPretendida pass through unchanged.
            Input.Input.NrCartao = CardHelper.GetShortCardNumberFromCardNumber(activCardInputData.NrCartao);
            Input.Input.AccaoPretendida = activCardInputData.AccaoPretendida;
            Input.Input.NomeCartao = activCardInputData.NomeCartao;

            // A null Input2 means positions are being requested; a non-null Input2 means answers
            // to an earlier challenge are being submitted.
            if (Input2 != null)
            {
                Input.MobileCredentials = new MobileCredentials();
                Input.MobileCredentials.Value1 = ((ChallengeData)Input2).Value1;
                Input.MobileCredentials.Value2 = ((ChallengeData)Input2).Value2;
                Input.MobileCredentials.Value3 = ((ChallengeData)Input2).Value3;
                await CallMethodWithChallenge(method);

                if (method.Output is TransactionOutput transactionOutput)
                {
                    // The PDF helper receives both the transaction output and the filled request
                    // input.
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, Input);

                }

                // SucessData is returned whether or not the output was a TransactionOutput, so a
                // missing PDF does not change the result.
                return new SucessData();
            }
            else
            {

                object resp = await CallMethod(method);
                
                // The plain call's result is treated as an AlriToChallengeMethod, and its Output
                // as GetMobileChallengeOutput; the positions come from its MobileChallenge.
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
