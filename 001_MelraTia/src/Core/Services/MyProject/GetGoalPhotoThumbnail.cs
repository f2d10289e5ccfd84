/*
 * Fetches a goal photo thumbnail through GetGoalPhotoThumbnailMethod. The caller's Input1 is
 * copied into the method's nested input, CallMethod is awaited, and the typed output is copied
 * into a new output object.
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
   using Input = MelraTia.Core.Input.MyProject.GetGoalPhotoThumbnailInputData;
   using Output = MelraTia.Core.Output.MyProject.GetGoalPhotoThumbnailOutputData;

   public class GetGoalPhotoThumbnail : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new GetGoalPhotoThumbnailMethod();
         var input = (method.Input as GetGoalPhotoThumbnailMobileInput).Input;
         var inputData = Input1 as Input;
         // Input must be copied before the call, since the method works from the input it holds
         // when CallMethod runs.
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as GetGoalPhotoThumbnailOutput;
         // A missing typed output returns an empty output object instead of null.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
