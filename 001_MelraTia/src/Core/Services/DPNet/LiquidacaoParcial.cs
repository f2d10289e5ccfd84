/*
 * Runs LiquidacaoParcialMethod in two passes, chosen by whether Input2 is set. A call without
 * Input2 runs the method through CallMethod. If that yields an AlriToChallengeMethod, the mobile
 * challenge positions are returned instead of a result. A call that carries a ChallengeData sets
 * its three values as MobileCredentials and runs CallMethodWithChallenge. It then hands a non-null
 * output to PDFUtils.CreatePDFFromTransaction and copies the output into
 * LiquidacaoParcialOutputData.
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
    public class LiquidacaoParcial : BaseServiceWithChallenge
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            LiquidacaoParcialMethod method = new LiquidacaoParcialMethod();
            // The mobile wrapper is kept whole, because the challenge branch sets
            // MobileCredentials on it and the PDF step receives it.
            LiquidacaoParcialMobileInput input = method.Input as LiquidacaoParcialMobileInput;
            LiquidacaoParcialInputData inputData = Input1 as LiquidacaoParcialInputData;
            PropertyCopier.Copy<LiquidacaoParcialInputData, LiquidacaoParcialInput>(inputData, input.Input);


            if (Input2 != null)
            {
                ChallengeData challenge = Input2 as ChallengeData;
                // Map the Challenge Values
                input.MobileCredentials = new MobileCredentials() { Value1 = challenge.Value1, Value2 = challenge.Value2, Value3 = challenge.Value3 };
                await CallMethodWithChallenge(method);

                LiquidacaoParcialOutput transactionOutput = method.Output as LiquidacaoParcialOutput;

                // The PDF step receives both the output and the mobile input, which by now holds
                // the copied request values and the credentials.
                if (transactionOutput != null)
                {
                    //cria o PDF aqui:
                    PDFUtils.CreatePDFFromTransaction(transactionOutput, input);
                }




                LiquidacaoParcialOutputData data = new LiquidacaoParcialOutputData();
                // The output is cast a second time here, and a null result still returns an empty
                // data object.
                var output = method.Output as LiquidacaoParcialOutput;
                if (output == null)
                    return data;
                PropertyCopier.Copy<LiquidacaoParcialOutput, LiquidacaoParcialOutputData>(output, data);

                return data;

            }
            else
            {


                var result = await CallMethod(method);

                // A null result, or any method other than AlriToChallengeMethod, is reported as an
                // ErrorData with HasError set.
                if (result == null || !(result is AlriToChallengeMethod))
                {
                    return new ErrorData() { HasError = true, ErrorMessage = "Error no UpdateCreditCardProcess Method" };
                }

                AlriToChallengeMethod cm = result as AlriToChallengeMethod;

                ChallengePositionsData challengePositions = new ChallengePositionsData();

                GetMobileChallengeOutput challengeOutput = cm.Output as GetMobileChallengeOutput;

                // An output with no MobileChallenge also ends in an ErrorData rather than an empty
                // set of positions.
                if (challengeOutput.MobileChallenge == null)
                {
                    return new ErrorData() { HasError = true, ErrorMessage = "Error no UpdateCreditCardProcess Method" };
                }

                // The challenge flag and the three positions are copied into the returned
                // ChallengePositionsData.
                challengePositions.NotRequired = challengeOutput.MobileChallenge.NotRequired;
                challengePositions.Position1 = challengeOutput.MobileChallenge.Position1;
                challengePositions.Position2 = challengeOutput.MobileChallenge.Position2;
                challengePositions.Position3 = challengeOutput.MobileChallenge.Position3;

                return challengePositions;

            }


        }
    }
}
