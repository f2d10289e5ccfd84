/*
 * Runs EncryptJWTMethod in three steps. It copies the properties of Input1 into the method's inner
 * input, calls the method through the base service, then copies the method's output into a new
 * EncryptJWTOutputData.
 */
using AlriTo.Core.Framework.Methods.App2App;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.App2App;
using MelraTia.Core.Output.App2App;
using DorroVan;

namespace MelraTia.Core.Services.App2App
{
	public class EncryptJWT : BaseService
	{
		public override async System.Threading.Tasks.Task<OutputData> _Invoke()
		{
			var method = new EncryptJWTMethod();

			var input = (method.Input as EncryptJWTMobileInput).Input;

			var inputData = Input1 as EncryptJWTInputData;

			PropertyCopier.Copy(inputData, input);

			// The call's return value is not inspected; only method.Output is read afterward.
			await base.CallMethod(method);

			var data = new EncryptJWTOutputData();

			var e = method.Output;

			// When the output is missing or of another type, the fresh, empty output data is
			// returned instead of failing.
			if (!(e is EncryptJWTOutput output))
			{
				return data;
			}

			PropertyCopier.Copy(output, data);

			return data;
		}
	}
}
