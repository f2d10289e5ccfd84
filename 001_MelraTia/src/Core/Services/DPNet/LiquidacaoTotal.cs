/*
 * Performs LiquidacaoTotalMethod in two passes, depending on whether Input2 is set. Without
 * Input2, the method goes through CallMethod, and an AlriToChallengeMethod result is turned into
 * challenge positions that are returned to the caller. With a ChallengeData, its Value1 to Value3
 * become MobileCredentials, and CallMethodWithChallenge runs. A non-null output is then passed
 * with the mobile input to PDFUtils.CreatePDFFromTransaction and copied into
 * LiquidacaoTotalOutputData.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.DPNet;
using AlriTo.Core.Framework.Proxies.DPNet;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Output.DPNet;
using meltania.Methods;
using meltania.Proxies;
using System;
using System.Threading.Tasks;

namespace MelraTia.Core.Services.DPNet
{
    public class LiquidacaoTotal : BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            LiquidacaoTotalMethod method = new LiquidacaoTotalMethod();
            // The wrapper is kept rather than only its inner Input, since credentials are set on
            // it and it is passed to the PDF step.
            LiquidacaoTotalMobileInput input = method.Input as LiquidacaoTotalMobileInput;
            LiquidacaoTotalInputData inputData = Input1 as LiquidacaoTotalInputData;
            PropertyCopier.Copy<LiquidacaoTotalInputData, LiquidacaoTotalInput>(inputData, input.Input);

            if (Input2 != null)
            {
                ChallengeData challenge = Input2 as ChallengeData;
                // Map the Challenge Values
                input.MobileCredentials = new MobileCredentials() { Value1 = challenge.Value1, Value2 = challenge.Value2, Value3 = challenge.Value3 };
                await CallMethodWithChallenge(method);


                LiquidacaoTotalOutput transactionOutput = method.Output as LiquidacaoTotalOutput;

                // The PDF step is skipped when the challenged call left no LiquidacaoTotalOutput,
                // and it runs before the output is copied for return.
                if (transactionOutput != null)
                {
                    //cria o PDF aqui:
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
                }



                LiquidacaoTotalOutputData data = new LiquidacaoTotalOutputData();
                // Casting again yields the same object, and a null output still returns an empty
                // LiquidacaoTotalOutputData.
                var output = method.Output as LiquidacaoTotalOutput;
                if (output == null)
                    return data;
                PropertyCopier.Copy<LiquidacaoTotalOutput, LiquidacaoTotalOutputData>(output, data);

                return data;
            }
            else
            {

                var result = await CallMethod(method);

                // Without challenge values, only an AlriToChallengeMethod result goes on, and
                // anything else gives the caller an ErrorData with HasError true.
                if (result == null || !(result is AlriToChallengeMethod))
                {
                    return new ErrorData() { HasError = true, ErrorMessage = "Error no UpdateCreditCardProcess Method" };
                }

                AlriToChallengeMethod cm = result as AlriToChallengeMethod;

                ChallengePositionsData challengePositions = new ChallengePositionsData();

                GetMobileChallengeOutput challengeOutput = cm.Output as GetMobileChallengeOutput;

                // An output with no mobile challenge also ends in an ErrorData.
                if (challengeOutput.MobileChallenge == null)
                {
                    return new ErrorData() { HasError = true, ErrorMessage = "Error no UpdateCreditCardProcess Method" };
                }

                // NotRequired and Position1 to Position3 are copied into the
                // ChallengePositionsData that is returned.
                challengePositions.NotRequired = challengeOutput.MobileChallenge.NotRequired;
                challengePositions.Position1 = challengeOutput.MobileChallenge.Position1;
                challengePositions.Position2 = challengeOutput.MobileChallenge.Position2;
                challengePositions.Position3 = challengeOutput.MobileChallenge.Position3;

                return challengePositions;

            }


        }
    }
}
