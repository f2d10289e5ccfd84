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
    public class TransferenciaCartaoCreditoDO : BaseServiceWithChallenge
    {
        public override async Task<OutputData> _Invoke()
        {
            JalriRoenciaCtaCartaoCtaDOMethod method = new JalriRoenciaCtaCartaoCtaDOMethod();
            var Input = (TransferenciaCtaCartaoCtaDOMobileInput)method.Input;

            // Input1's NrContaCartao becomes the request's ContaCartao; no destination account
            // field is set in this service.
            Input.Input.ContaCartao = ((TransferenciaDoData)Input1).NrContaCartao;
            Input.Input.Montante = ((TransferenciaDoData)Input1).Montante;

            // Input2 decides the round: null asks for positions, non-null submits the answers.
            if (Input2 != null)
            {
                Input.MobileCredentials = new MobileCredentials();
                Input.MobileCredentials.Value1 = ((ChallengeData)Input2).Value1;
                Input.MobileCredentials.Value2 = ((ChallengeData)Input2).Value2;
                Input.MobileCredentials.Value3 = ((ChallengeData)Input2).Value3;
                await CallMethodWithChallenge(method);

                if (method.Output is TransactionOutput transactionOutput)
                {
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, Input);

                }

                // The result is SucessData whether or not a TransactionOutput came back.
                return new SucessData();
            }
            else
            {

                object resp = await CallMethod(method);
                
                // The plain call's result is read as an AlriToChallengeMethod, with Output read as
                // GetMobileChallengeOutput.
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
