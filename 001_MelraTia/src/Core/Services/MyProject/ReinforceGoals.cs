/*
 * Copies the request from Input1 into the method's mobile input and awaits one CallMethod with no
 * challenge round. It then copies the method's output fields into a new output data object.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Methods.MyProject;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;
using meltania.Methods;
using meltania.Proxies;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Services.MyProject
{
    public class ReinforceGoals : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new ReinforceGoalsMethod();

            var mobileInput = (ReinforceGoalsMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (ReinforceGoalsInputData) Input1;
            // The copy must come before CallMethod, which receives the method object whose input
            // this fills.
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var data = new ReinforceGoalsOutputData();

            var output = (ReinforceGoalsOutput) method.Output;
            // With no output, the empty output data object is returned rather than an error.
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
