/*
 * Fetches transfer goal targets through GetTransferGoalTargetsMethod. Input1 is copied into the
 * method's nested input, CallMethod is awaited, and the typed output is copied into a new output
 * object for the caller.
 */
using System.Threading.Tasks;
using AlriTo.Core.Framework.Methods.MyProject;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using meltania.Proxies.MyProject;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Output.MyProject;

namespace MelraTia.Core.Services.MyProject 
{    
   using Input = MelraTia.Core.Input.MyProject.GetTransferGoalTargetsInputData;
   using Output = MelraTia.Core.Output.MyProject.GetTransferGoalTargetsOutputData;

   public class GetTransferGoalTargets : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new GetTransferGoalTargetsMethod();
         var input = (method.Input as GetTransferGoalTargetsMobileInput).Input;
         var inputData = Input1 as Input;
         // The copy runs before CallMethod so the method holds the caller's values when it
         // executes.
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as GetTransferGoalTargetsOutput;
         // With no typed output, an empty output object is returned instead of null.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
