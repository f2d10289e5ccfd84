/*
 * Changes the subscription PIN through a challenge exchange with the same two branches as the
 * transfer services. Without Input2, the call is expected to yield an AlriToChallengeMethod, and
 * its positions are returned. With a ChallengeData in Input2, its three values become credentials
 * for the challenged call. _ValidateInputs checks the request fields and any challenge answer.
 */
using Data = AlriTo.Core.Data;
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input;
using DorroVan;
using MelraTia.Core.Language;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.Particulares;
using System.ComponentModel.DataAnnotations;
using MelraTia.App;

namespace MelraTia.Core.Services
{
	public class UpdateSubscriptionPin : BaseServiceWithChallenge
	{
		public override async Task<OutputData> _Invoke()
		{

			var method = new UpdateSubscriptionPinMethod();

			var input = method.Input as UpdateSubscriptionPinMobileInput;
			var inputData = Input1 as UpdateSubscriptionPinInputData;

			PropertyCopier.Copy<UpdateSubscriptionPinInputData, UpdateSubscriptionPinInput>(inputData, input.Input);


			if (Input2 != null)
			{
				input.MobileCredentials = new MobileCredentials
				{
					Value1 = ((ChallengeData)Input2).Value1,
					Value2 = ((ChallengeData)Input2).Value2,
					Value3 = ((ChallengeData)Input2).Value3
				};

				await CallMethodWithChallenge(method);

				return new SucessData();
			}
			else
			{
				var result = await CallMethod(method);
				// A null result, a result that is not a challenge, or a challenge without
				// MobileChallenge ends in the error below.
				if (result != null && result is AlriToChallengeMethod)
				{
					var cm = result as AlriToChallengeMethod;

					var challengePositions = new ChallengePositionsData();

					var output = cm.Output as GetMobileChallengeOutput;
					if (output.MobileChallenge != null)
					{
						challengePositions.NotRequired = output.MobileChallenge.NotRequired;
						challengePositions.Position1 = output.MobileChallenge.Position1;
						challengePositions.Position2 = output.MobileChallenge.Position2;
						challengePositions.Position3 = output.MobileChallenge.Position3;

						return challengePositions;
					}
				}
				return new ErrorData() { HasError = true, ErrorMessage = "Error no Alterar pin Method" };

			}
		}
		public override void _ValidateInputs()
		{
			var inputData = Input1 as UpdateSubscriptionPinInputData;
			if (inputData == null)
			{
				// These checks throw the fully qualified DataAnnotations ValidationException.
				// Input1 must be the PIN input type, with a non-blank subscription number and new
				// PIN.
				throw new System.ComponentModel.DataAnnotations.ValidationException("Invalido pedido de alterar o pin");
			}
			if (string.IsNullOrWhiteSpace(inputData.NrAdesaoTorvaBex))
			{
				throw new System.ComponentModel.DataAnnotations.ValidationException("O numero de adesao nao pode ser vazio ou null");
			}
			if (string.IsNullOrWhiteSpace(inputData.NewMobilePin))
			{
				throw new System.ComponentModel.DataAnnotations.ValidationException("O novo nao pode ser vazio ou null");
			}
			// A ChallengeData with NotRequired set skips the value checks. A null or
			// non-ChallengeData Input2 also passes, because neither pattern then matches.
			if (Input2 is AlriTo.Core.Data.ChallengeData creds && creds.NotRequired) return;
			// Otherwise all three values must be non-empty. For example, Value1 and Value2 filled
			// but Value3 empty throws with the localized Ecra_Message_AutenticacaoNaoPreenchida
			// text.
			if (Input2 is AlriTo.Core.Data.ChallengeData cred && (string.IsNullOrEmpty(cred.Value1) || string.IsNullOrEmpty(cred.Value2) || string.IsNullOrEmpty(cred.Value3)))
			{
				throw new System.ComponentModel.DataAnnotations.ValidationException(EvreTor.Instance.LanguageService["Ecra_Message_AutenticacaoNaoPreenchida", "!Por favor preencha o novo pin!", TextResource.MESSAGE]);
			}
		}
	}

}
