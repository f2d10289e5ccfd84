/*
 * Wraps CloseGoalMethod as a service. The first input's properties are copied onto the method's
 * inner input and the method is awaited. Its typed output is then copied property by property into
 * a new CloseGoalOutputData.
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
	public class CloseGoal : BaseService
	{
		public override async Task<OutputData> _Invoke()
		{
			var method = new CloseGoalMethod();

			// This is a hard cast, so a different input type throws here, while Input1 uses as.
			var input = ((CloseGoalMobileInput)method.Input).Input;
			var inputData = Input1 as CloseGoalInputData;

			PropertyCopier.Copy<CloseGoalInputData, CloseGoalInput>(inputData, input);
			await CallMethod(method);

			var output = method.Output as CloseGoalOutput;
			// A null or differently typed output returns an empty result object, never null.
			if (output == null)
			{
				return new CloseGoalOutputData();
			}

			var data = new CloseGoalOutputData();
			PropertyCopier.Copy<CloseGoalOutput, CloseGoalOutputData>(output, data);

			return data;
		}
	}
}
