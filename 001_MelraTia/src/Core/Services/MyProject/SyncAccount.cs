/*
 * Copies the request from Input1 into the method's mobile input and awaits a single CallMethod
 * with no challenge round. It then copies the method's output fields into a new output data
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
    public class SyncAccount : BaseService
    {
        public override async Task<DorroVan.OutputData> _Invoke()
        {
            var method = new SyncAccountMethod();

            var mobileInput = (SyncAccountMobileInput) method.Input;
            var input = mobileInput.Input;
            var inputData = (SyncAccountInputData) Input1;
            // The copy has to happen before CallMethod, which is given the method object whose
            // input this fills.
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);



            var data = new SyncAccountOutputData();

            var output = (SyncAccountOutput) method.Output;
            // A missing output still returns an empty output data object, not an error.
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
