/*
 * Updates pre-approved limits in two passes, selected by whether Input2 is present. The first pass
 * calls the method plainly. A challenge result becomes ChallengePositionsData with NotRequired and
 * three positions, and a null result, missing challenge data or any other result becomes
 * ErrorData. The second pass turns ChallengeData into MobileCredentials and calls the method with
 * the challenge. It returns SucessData whose IsPending reflects an online response.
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
	public class UpdatePreAprovedLimits : BaseServiceWithChallenge
	{
		public override async Task<OutputData> _Invoke()
		{
            UpdatePreAprovedLimitsMethod method = new UpdatePreAprovedLimitsMethod();

            // The direct casts here throw InvalidCastException on a wrong type, where an as-cast
            // would give null.
            UpdatePreAprovedLimitsMobileInput input = ((UpdatePreAprovedLimitsMobileInput)method.Input);

            UpdatePreAprovedLimitsInputData inputData = (UpdatePreAprovedLimitsInputData)Input1;
            // Fields are copied before branching, so both passes send the same request data.
            PropertyCopier.Copy(inputData, input.Input);

            if (Input2 != null)
            {
                // Present only on the second pass, carrying the answers to the challenge issued by
                // the first.
                ChallengeData challengeData = (ChallengeData)Input2;

                input.MobileCredentials = new MobileCredentials()
                {
                    Value1 = challengeData.Value1,
                    Value2 = challengeData.Value2,
                    Value3 = challengeData.Value3
                };
                //-> call service
                await base.CallMethodWithChallenge(method);

                var output = method.Output as TransactionOutput;

                // IsPending is true only when MessageType equals OnlineResponse; no PDF is
                // produced on this path.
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
						ErrorMessage = "Error no UpdatePreAprovedLimits Method"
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
							ErrorMessage = "Error no UpdatePreAprovedLimits Method"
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
						ErrorMessage = "Error no UpdatePreAprovedLimits Method"
					};
				}
			}
		}
	}
}
