/*
 * Sets a card PIN in two rounds, chosen by whether the second input is present. Without it, the
 * method goes through base.CallMethod. An AlriToChallengeMethod answer is turned into
 * ChallengePositionsData that the client must answer. With it, the three challenge values go into
 * the mobile credentials, the method goes through base.CallMethodWithChallenge, and a SucessData
 * is returned whose IsPending reflects an asynchronous answer. Any other outcome of the first
 * round becomes ErrorData with one fixed message.
 */
using AlriTo.Core.Services;
using AlriTo.Core.Framework.Methods.CardWallets;
using AlriTo.Core.Framework.Proxies.CardWallets;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Output.CardWallets;
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.CardWallets
{
    public class SetCardPinWithChallenge : BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            SetCardPinWithChallengeMethod method = new SetCardPinWithChallengeMethod();
            // The wrapper is kept rather than its inner input, because the credentials are set on
            // the wrapper and the request fields on input.Input.
            SetCardPinWithChallengeMobileInput input = method.Input as SetCardPinWithChallengeMobileInput;

            SetCardPinWithChallengeInputData inputData = this.Input1 as SetCardPinWithChallengeInputData;
            AlriTo.Core.Utils.PropertyCopier.Copy<SetCardPinWithChallengeInputData, SetCardPinWithChallengeInput>(inputData, input.Input);

			if (Input2 != null)
            {
                // Copies the three challenge answers into the credentials sent with the method.
                input.MobileCredentials = new MobileCredentials() { Value1 = (this.Input2 as AlriTo.Core.Data.ChallengeData).Value1, Value2 = (this.Input2 as AlriTo.Core.Data.ChallengeData).Value2, Value3 = (this.Input2 as AlriTo.Core.Data.ChallengeData).Value3 };
                await base.CallMethodWithChallenge(method); 
                TransactionOutput TransactionOutput = method.Output as TransactionOutput;

                // For example, MessageType.Asynchronous gives IsPending true; any other message
                // type gives false.
                bool wait = TransactionOutput.MessageType == MessageType.Asynchronous;
                                
                AlriTo.Core.Data.SucessData data = new AlriTo.Core.Data.SucessData() { IsPending =  wait};

                return data;
            }
            else
            {
                // The first call is expected to return a AlriToChallengeMethod carrying the
                // positions to ask the user for.
                AlriToMethod method2 = await base.CallMethod(method);

                if (method2 == null)
                {
                    return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no LevantamentoPP Method" };
                }
                else if (method2 is AlriToChallengeMethod)
                {
                    AlriToChallengeMethod cm = method2 as AlriToChallengeMethod;
                    AlriTo.Core.Data.ChallengePositionsData challengePositions = new AlriTo.Core.Data.ChallengePositionsData();

                    GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;
                    if (output.MobileChallenge == null)
                    {
                        return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no LevantamentoPP Method" };
                    }
                    else
                    {
                        // Only NotRequired and the three positions are passed on; the rest of the
                        // challenge output is dropped.
                        challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                        challengePositions.Position1 = output.MobileChallenge.Position1;
                        challengePositions.Position2 = output.MobileChallenge.Position2;
                        challengePositions.Position3 = output.MobileChallenge.Position3;

                        return challengePositions;
                    }
                }

                // Reached when CallMethod returns a non-null method that is not an
                // AlriToChallengeMethod, so a first round that brings no challenge still ends in
                // ErrorData.
                return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no LevantamentoPP Method" };
            }
            
        }
    }
}
