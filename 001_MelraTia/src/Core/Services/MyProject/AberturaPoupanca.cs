/*
 * Runs AberturaPoupancaMethod for the service's first input. It copies the caller's data onto the
 * method input, awaits the call and maps one result field back. A PDF is built from the
 * transaction only when a typed output comes back.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.MyProject;
using AlriTo.Core;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using DorroVan;
using AlriTo.Core.Framework.Methods.MyProject;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;

namespace MelraTia.Core.Services.MyProject
{
	public class AberturaPoupanca : BaseService
	{
		public override async Task<OutputData> _Invoke()
		{
			var method = new AberturaPoupancaMethod();

			var input = method.Input as AberturaPoupanalriToInput;
			var inputData = Input1 as AberturaPoupancaInputData;

			PropertyCopier.Copy<AberturaPoupancaInputData, AberturaPoupancaInput>(inputData, input.Input);
			await CallMethod(method);
			var output = method.Output as AberturaPoupancaOutput;

			var data = new AberturaPoupancaOutputData();

			// A null or differently typed output returns an empty result and skips the PDF step.
			if (output == null)
				return data;

			data.NrContaDepositoPrazo = output.NrContaDepositoPrazo;

			PDFUtils.CreatePDFFromTransaction(output, input);

			return data;
		}
	}
}
