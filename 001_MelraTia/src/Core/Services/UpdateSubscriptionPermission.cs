/*
 * Updates a subscription permission with one call and no challenge. _ValidateInputs throws
 * ValidationException when Input1 is missing or NrAdesaoTorvaBex is blank. _Invoke copies the
 * input data onto the method input, awaits the method and returns success.
 */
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
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Framework.Methods.Particulares;

namespace MelraTia.Core.Services
{
	public class UpdateSubscriptionPermission : BaseService
	{
		public override async Task<OutputData> _Invoke()
		{

			var method = new UpdateSubscriptionPermissionMethod();

			var input = method.Input as UpdateSubscriptionPermissionMobileInput;
			var inputData = Input1 as UpdateSubscriptionPermissionInputData;

			PropertyCopier.Copy<UpdateSubscriptionPermissionInputData, UpdateSubscriptionPermissionInput>(inputData, input.Input);
			// The call's result and output are ignored, so success is returned whenever CallMethod
			// completes without throwing.
			await CallMethod(method);
			return new SucessData();

		}


		public override void _ValidateInputs()
		{
			var inputData = Input1 as UpdateSubscriptionPermissionInputData;
			if (inputData == null)
			{
				throw new ValidationException("pedido nao pode ser null");
			}
			if (string.IsNullOrWhiteSpace(inputData.NrAdesaoTorvaBex))
			{
				throw new ValidationException("Numero da adesao nao pode ser vazio ou null");
			}

		}

	}
}
