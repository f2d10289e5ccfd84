/*
 * Creates a goal by running CreateGoalMethod. Input1 is copied into the method's nested input,
 * CallMethod is awaited, and the typed output is copied into a new output object that is returned.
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
   using Input = MelraTia.Core.Input.MyProject.CreateGoalInputData;
   using Output = MelraTia.Core.Output.MyProject.CreateGoalOutputData;

   public class CreateGoal : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new CreateGoalMethod();
         var input = (method.Input as CreateGoalMobileInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as CreateGoalOutput;
         // If the method produced no CreateGoalOutput, an empty output object is returned instead
         // of a copied one.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
