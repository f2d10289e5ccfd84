/*
 * Runs a credit simulation. It copies the properties of Input1 into the method's inner input,
 * calls the method through the base service, then copies a SimulacaoTrnCreditoOutput result into a
 * new SimulacaoTrnCreditoOutputData.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Methods.CAPronto;
using AlriTo.Core.Framework.Proxies.CAPronto;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using meltania.Proxies.CAPronto;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Output.ObsaBex;
using DorroVan;

namespace MelraTia.Core.Services.CAPronto
{
	public class SimulacaoTrnCredito : BaseService
	{
		public override async Task<OutputData> _Invoke()
		{
            SimulacaoTrnCreditoMethod method = new SimulacaoTrnCreditoMethod();

            SimulacaoTrnCreditoInput input =  (method.Input as SimulacaoTrnCreditoMobileInput).Input;

			SimulacaoTrnCreditoInputData inputData = Input1 as SimulacaoTrnCreditoInputData;
			// Fields are copied by the property copier, so only members present on both types
			// carry over.
			PropertyCopier.Copy(inputData, input);

			// The call's return value is ignored; the result is read from method.Output.
			await base.CallMethod(method);

			SimulacaoTrnCreditoOutput output = method.Output as SimulacaoTrnCreditoOutput;

			SimulacaoTrnCreditoOutputData data = new SimulacaoTrnCreditoOutputData();

			// A null or differently typed output returns the empty output data rather than an
			// error.
			if (output == null)
				return data;

			PropertyCopier.Copy(output, data);

			return data;
		}
	}
}
