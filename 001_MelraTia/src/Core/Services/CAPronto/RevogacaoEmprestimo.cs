/*
 * Runs a loan revocation in two passes, selected by whether Input2 is present. Without Input2 the
 * method is called plainly. A challenge result becomes ChallengePositionsData holding NotRequired
 * and three positions, and any other outcome becomes ErrorData. With Input2 as ChallengeData, its
 * three values become MobileCredentials and the method is called with the challenge. A PDF is then
 * built from the transaction output, and SucessData reports whether the response was an online
 * one.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.CAPronto;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.ObsaBex;
using DorroVan;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.CAPronto;

namespace MelraTia.Core.Services.CAPronto
{
	public class RevogacaoEmprestimo : BaseServiceWithChallenge
	{
		public override async Task<OutputData> _Invoke()
		{
            RevogacaoEmprestimoMethod method = new RevogacaoEmprestimoMethod();

            RevogacaoEmprestimoMobileInput input = method.Input as RevogacaoEmprestimoMobileInput;

            RevogacaoEmprestimoInputData inputData = Input1 as RevogacaoEmprestimoInputData;
            // The caller's fields are copied before branching, so both passes send the same
            // request data.
            PropertyCopier.Copy(inputData, input.Input);

            // A present Input2 marks the second pass, carrying the answers to an earlier
            // challenge.
            if (Input2 != null)
            {
                ChallengeData challengeData = Input2 as ChallengeData;

                // Each challenge value maps one-to-one onto a credential value, in the same order.
                input.MobileCredentials = new MobileCredentials()
                {
                    Value1 = challengeData.Value1,
                    Value2 = challengeData.Value2,
                    Value3 = challengeData.Value3
                };
                //-> call service
                await base.CallMethodWithChallenge(method);

                var output = method.Output as TransactionOutput;

                // Builds the PDF from the transaction output and the full mobile input before the
                // result is returned.
                PDFUtils.CreatePDFFromTransaction(output, input);
                // IsPending is true only when MessageType equals OnlineResponse.
                bool wait = output.MessageType == MessageType.OnlineResponse;

                return new SucessData()
                {
                    IsPending = wait
                };
            }
            else
            {
                // First pass: a plain call that may come back as a challenge method instead of a
                // completed transaction.
                var result =  await base.CallMethod(method);

				// A null result is turned into ErrorData with a fixed message.
				if (result == null)
				{
					return new ErrorData()
					{
						HasError = true,
						ErrorMessage = "Error no RevogacaoEmprestimo Method"
					};
				}

				if (result is AlriToChallengeMethod)
				{
					AlriToChallengeMethod cm = result as AlriToChallengeMethod;
					
					ChallengePositionsData challengePositions = new ChallengePositionsData();

                    GetMobileChallengeOutput output = cm.Output as GetMobileChallengeOutput;
                    // A challenge output without MobileChallenge data gets the same error data as
                    // a failed call.
                    if (output.MobileChallenge == null)
                    {
						return new ErrorData()
						{
							HasError = true,
							ErrorMessage = "Error no RevogacaoEmprestimo Method"
						};
					}
					challengePositions.NotRequired = output.MobileChallenge.NotRequired;
                    challengePositions.Position1 = output.MobileChallenge.Position1;
                    challengePositions.Position2 = output.MobileChallenge.Position2;
                    challengePositions.Position3 = output.MobileChallenge.Position3;

					return challengePositions;
				}
				else
				{
					// Any other non-null result also yields the same error data.
					return new ErrorData()
					{
						HasError = true,
						ErrorMessage = "Error no RevogacaoEmprestimo Method"
					};
				}
			}
		}
	}
}
