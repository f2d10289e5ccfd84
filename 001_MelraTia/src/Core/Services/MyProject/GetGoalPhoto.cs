/*
 * Fetches a goal photo through GetGoalPhotoMethod. Input1 is copied into the method input,
 * CallMethod is awaited, and the method's typed output is copied into a new output object.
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
   using Input = MelraTia.Core.Input.MyProject.GetGoalPhotoInputData;
   using Output = MelraTia.Core.Output.MyProject.GetGoalPhotoOutputData;

   public class GetGoalPhoto : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new GetGoalPhotoMethod();
         var input = (method.Input as GetGoalPhotoMobileInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as GetGoalPhotoOutput;
         // When the method leaves no GetGoalPhotoOutput, an empty output object is returned and no
         // copy is made.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
