/*
 * Runs PedidoCartaoDebitoMethod in two passes, chosen by whether Input2 is set. With no Input2,
 * the method is called plainly, and its result must be an AlriToChallengeMethod. The mobile
 * challenge positions from that result are returned instead of an operation result. With a
 * ChallengeData in Input2, its three values are set as MobileCredentials on the mobile input, and
 * the method is run through CallMethodWithChallenge. The output of that call is copied into
 * PedidoCartaoDebitoOutputData.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Output.Cartoes;
using meltania;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.Cartoes;
using System;
using System.Threading.Tasks;

namespace MelraTia.Core.Services.Cartoes
{
    public class PedidoCartaoDebito : BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            PedidoCartaoDebitoMethod method = new PedidoCartaoDebitoMethod();
            // Unlike the plain services, this one keeps the mobile wrapper itself, because the
            // challenge branch sets MobileCredentials on it as well as on the inner Input.
            PedidoCartaoDebitoMobileInput input = method.Input as PedidoCartaoDebitoMobileInput;
            PedidoCartaoDebitoInputData inputData = Input1 as PedidoCartaoDebitoInputData;
            PropertyCopier.Copy<PedidoCartaoDebitoInputData, PedidoCartaoDebitoInput>(inputData, input.Input);
            if (Input2 != null)
            {
                ChallengeData challenge = Input2 as ChallengeData;
                // Map the Challenge Values
                input.MobileCredentials = new MobileCredentials() { Value1 = challenge.Value1, Value2 = challenge.Value2, Value3 = challenge.Value3 };
                await CallMethodWithChallenge(method);
                PedidoCartaoDebitoOutput output = method.Output as PedidoCartaoDebitoOutput;
                PedidoCartaoDebitoOutputData data = new PedidoCartaoDebitoOutputData();
                if (output == null)
                    return data;
                PropertyCopier.Copy<PedidoCartaoDebitoOutput, PedidoCartaoDebitoOutputData>(output, data);
                return data;
            }
            else
            {
                // Without challenge values, the call's result is treated as the challenge step.
                // Anything other than an AlriToChallengeMethod ends in an ErrorData with HasError
                // set.
                var result = await CallMethod(method);
                if (result == null || !(result is AlriToChallengeMethod))
                {
                    return new ErrorData() { HasError = true, ErrorMessage = "Error no PedidoCartaoDebito Method" };
                }
                AlriToChallengeMethod cm = result as AlriToChallengeMethod;
                ChallengePositionsData challengePositions = new ChallengePositionsData();
                GetMobileChallengeOutput challengeOutput = cm.Output as GetMobileChallengeOutput;
                if (challengeOutput.MobileChallenge == null)
                {
                    return new ErrorData() { HasError = true, ErrorMessage = "Error no PedidoCartaoDebito Method" };
                }
                // NotRequired and Position1 to Position3 are copied field by field into the
                // returned ChallengePositionsData.
                challengePositions.NotRequired = challengeOutput.MobileChallenge.NotRequired;
                challengePositions.Position1 = challengeOutput.MobileChallenge.Position1;
                challengePositions.Position2 = challengeOutput.MobileChallenge.Position2;
                challengePositions.Position3 = challengeOutput.MobileChallenge.Position3;
                return challengePositions;
            }
        }
    }
}
