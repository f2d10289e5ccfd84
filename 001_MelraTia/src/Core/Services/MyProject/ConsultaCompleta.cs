/*
 * Wraps ConsultaCompletaMethod the same way as the other MyProject services. Input1's properties
 * are copied onto the method's inner input and the call is awaited. The typed output is then
 * copied property by property into a new ConsultaCompletaOutputData.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.MyProject;
using AlriTo.Core;
using AlriTo.Core.Framework.Methods.MyProject;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using DorroVan;

namespace MelraTia.Core.Services.MyProject
{
	public class ConsultaCompleta : BaseService
	{
		public override async Task<OutputData> _Invoke()
		{
			var method = new ConsultaCompletaMethod();

			// A hard cast: a method input of another type throws InvalidCastException.
			var input = ((ConsultaCompletaMobileInput)method.Input).Input;
			var inputData = Input1 as ConsultaCompletaInputData;

			PropertyCopier.Copy<ConsultaCompletaInputData, ConsultaCompletaInput>(inputData, input);
			await CallMethod(method);

			var output = method.Output as ConsultaCompletaOutput;
			// When no typed output comes back, an empty ConsultaCompletaOutputData is returned
			// rather than null.
			if (output == null)
			{
				return new ConsultaCompletaOutputData();
			}

			var data = new ConsultaCompletaOutputData();
			PropertyCopier.Copy<ConsultaCompletaOutput, ConsultaCompletaOutputData>(output, data);

			return data;
		}
	}
}
