/*
 * Runs GetGoalsVisionMethod, copying Input1 into the method input and the typed output back into a
 * new output object. When an output was copied, a null Categories list is replaced with an empty
 * list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Framework.Methods.MyProject;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using meltania.Proxies.MyProject;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;

namespace MelraTia.Core.Services.MyProject 
{
    using Input = MelraTia.Core.Input.MyProject.GetGoalsVisionInputData;
    using Output = MelraTia.Core.Output.MyProject.GetGoalsVisionOutputData;

    public class GetGoalsVision : BaseService 
    {
        public async override Task<DorroVan.OutputData> _Invoke()
        {
            var method = new GetGoalsVisionMethod();
            // Direct casts throw InvalidCastException on a type mismatch; the `as` casts used
            // elsewhere would yield null instead.
            var input = ((GetGoalsVisionMobileInput)method.Input).Input;
            var inputData = (Input)Input1;
            PropertyCopier.Copy(inputData, input);

            await CallMethod(method);

            var output = method.Output as GetGoalsVisionOutput;
            var data = new Output();
            // The output object is created before the null check, so the empty result and the
            // filled result come from the same instance.
            if (output == null) return data;

            PropertyCopier.Copy(output, data);
            // After the copy, a null Categories becomes an empty list, so callers can enumerate it
            // without a null check.
            if (data.Categories == null) data.Categories = new List<CategoryVisionDto>();

            return data;
        }

    }  
}
