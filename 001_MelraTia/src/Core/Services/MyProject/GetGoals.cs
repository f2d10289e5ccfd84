/*
 * Lists goals through GetGoalsMethod. Input1 is copied into the method input, CallMethod is
 * awaited, and the typed output is copied into a new output object that is returned.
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
   using Input = MelraTia.Core.Input.MyProject.GetGoalsInputData;
   using Output = MelraTia.Core.Output.MyProject.GetGoalsOutputData;

   public class GetGoals : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new GetGoalsMethod();
         var input = (method.Input as GetGoalsMobileInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as GetGoalsOutput;
         // With no GetGoalsOutput available, the caller gets an empty output object rather than
         // null.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
