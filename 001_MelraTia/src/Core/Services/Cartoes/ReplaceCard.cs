/*
 * Replaces a card in two rounds, chosen by whether the second input is present. Without it,
 * base.CallMethod is awaited and an AlriToChallengeMethod answer is turned into
 * ChallengePositionsData. A null answer, a missing MobileChallenge or any other method type gives
 * ErrorData. With the second input, the challenge values are sent as mobile credentials through
 * base.CallMethodWithChallenge, and the answer's message type decides the pending flag.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.Cartoes
{
    public class ReplaceCard : AlriTo.Core.Services.BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            meltania.Proxies.Cartoes.ReplaceCardMethod method = new meltania.Proxies.Cartoes.ReplaceCardMethod();
            meltania.Proxies.Cartoes.ReplaceCardMobileInput input = method.Input as meltania.Proxies.Cartoes.ReplaceCardMobileInput;

            MelraTia.Core.Input.Cartoes.ReplaceCardInputData inputData = this.Input1 as MelraTia.Core.Input.Cartoes.ReplaceCardInputData;
            // Request fields are copied in both rounds, so the second request carries them again
            // together with the credentials.
            AlriTo.Core.Utils.PropertyCopier.Copy<MelraTia.Core.Input.Cartoes.ReplaceCardInputData, meltania.Proxies.Cartoes.ReplaceCardInput>(inputData, input.Input);

            if (Input2 != null)
            {
                AlriTo.Core.Data.ChallengeData challengeData = this.Input2 as AlriTo.Core.Data.ChallengeData;
                // The three ChallengeData values become the credentials for the challenged call.
                input.MobileCredentials = new MobileCredentials() { Value1 = challengeData.Value1, Value2 = challengeData.Value2, Value3 = challengeData.Value3 };
                await base.CallMethodWithChallenge(method);
                TransactionOutput TransactionOutput = method.Output as TransactionOutput;

                // Only MessageType.Asynchronous sets IsPending to true; every other message type
                // gives false.
                bool wait = TransactionOutput.MessageType == MessageType.Asynchronous;

                AlriTo.Core.Data.SucessData data = new AlriTo.Core.Data.SucessData() { IsPending = wait };

                return data;
            }
            else
            {
                AlriToMethod method2 = await base.CallMethod(method);

                if (method2 == null)
                {
                    return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no ReplaceCard Method" };
                }
                else if (method2 is AlriToChallengeMethod cm)
                {
                    AlriTo.Core.Data.ChallengePositionsData challengePositions = new AlriTo.Core.Data.ChallengePositionsData();

                    GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;
                    // A challenge method without a MobileChallenge is handled the same way as a
                    // missing method.
                    if (output.MobileChallenge == null)
                    {
                        return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no ReplaceCard Method" };
                    }
                    else
                    {
                        challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                        challengePositions.Position1 = output.MobileChallenge.Position1;
                        challengePositions.Position2 = output.MobileChallenge.Position2;
                        challengePositions.Position3 = output.MobileChallenge.Position3;

                        return challengePositions;
                    }
                }

                // Non-null results that are not challenge methods also end in this error.
                return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no ReplaceCard Method" };
            }
        }
    }
}
