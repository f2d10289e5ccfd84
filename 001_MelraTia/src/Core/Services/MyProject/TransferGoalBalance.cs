/*
 * Copies the request from Input1 into the method's mobile input and awaits one CallMethod with no
 * challenge round. It then returns the method's output fields copied into a new output data
 * object.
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
    public class TransferGoalBalance : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new TransferGoalBalanceMethod();

            var mobileInput = (TransferGoalBalanceMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (TransferGoalBalanceInputData) Input1;
            // The copy precedes CallMethod, which receives the method object holding this input.
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var output = (TransferGoalBalanceOutput) method.Output;
            // With no output, a fresh empty output data object is returned rather than an error,
            // matching the shape of a normal reply.
            if (output == null)
            {
                return new TransferGoalBalanceOutputData();
            }

            var data = new TransferGoalBalanceOutputData();
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
