/*
 * Requests a virtual card in two rounds, chosen by whether the second input is set. The first
 * round sends the method through base.CallMethod. When an AlriToChallengeMethod comes back, it
 * returns the challenge positions as ChallengePositionsData for the client to answer. The second
 * round puts the ChallengeData values into the mobile credentials, sends the method through
 * base.CallMethodWithChallenge, and copies a typed result into
 * PedidoCartaoVirtualWithChallengeOutputData. Unlike the PIN and replace flows, the second round
 * returns mapped output rather than a pending flag.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;

namespace MelraTia.Core.Services.Cartoes
{
    public class PedidoCartaoVirtualWithChallenge : AlriTo.Core.Services.BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeMethod method = new meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeMethod();
            // The wrapper is kept because the request fields go to input.Input and the credentials
            // go to input itself.
            meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeMobileInput input = method.Input as meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeMobileInput;

            MelraTia.Core.Input.Cartoes.PedidoCartaoVirtualWithChallengeInputData inputData = this.Input1 as MelraTia.Core.Input.Cartoes.PedidoCartaoVirtualWithChallengeInputData;
            // The copy runs in both rounds, so the second request repeats the same request fields
            // alongside the credentials.
            AlriTo.Core.Utils.PropertyCopier.Copy<MelraTia.Core.Input.Cartoes.PedidoCartaoVirtualWithChallengeInputData, meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeInput>(inputData, input.Input);
            
			if (Input2 != null)
            {
                AlriTo.Core.Data.ChallengeData challengeData = this.Input2 as AlriTo.Core.Data.ChallengeData;
                // Input2 is cast once, and its three values become the credentials sent with the
                // method.
                input.MobileCredentials = new MobileCredentials() { Value1 = challengeData.Value1, Value2 = challengeData.Value2, Value3 = challengeData.Value3 };
                await base.CallMethodWithChallenge(method);
                meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeOutput output = method.Output as meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeOutput;

                MelraTia.Core.Output.Cartoes.PedidoCartaoVirtualWithChallengeOutputData data = new MelraTia.Core.Output.Cartoes.PedidoCartaoVirtualWithChallengeOutputData();
                // A null or mismatched result still returns the data object, only unfilled.
                if (output != null)
                {
                    AlriTo.Core.Utils.PropertyCopier.Copy<meltania.Proxies.Cartoes.PedidoCartaoVirtualWithChallengeOutput, MelraTia.Core.Output.Cartoes.PedidoCartaoVirtualWithChallengeOutputData>(output, data);
                }
				return data;
            }
            else
            {
                // CallMethod may return a AlriToChallengeMethod in place of the requested one,
                // which is how the challenge positions reach this branch.
                AlriToMethod method2 = await base.CallMethod(method);

                if (method2 == null)
                {
                    return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no PedidoCartaoVirtualWithChallenge Method" };
                }
                else if (method2 is AlriToChallengeMethod cm)
                {
                    // Filled only when the challenge output carries a MobileChallenge; otherwise
                    // it is dropped in favour of ErrorData.
                    AlriTo.Core.Data.ChallengePositionsData challengePositions = new AlriTo.Core.Data.ChallengePositionsData();

                    GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;
                    if (output.MobileChallenge == null)
                    {
                        return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no PedidoCartaoVirtualWithChallenge Method" };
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

                // Any non-null result other than a challenge method ends here, so the first round
                // never returns the operation's own output.
                return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = "Error no PedidoCartaoVirtualWithChallenge Method" };
            }
        }
    }
}
