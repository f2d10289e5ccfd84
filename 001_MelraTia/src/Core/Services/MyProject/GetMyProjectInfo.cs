/*
 * Reads project information through GetMyProjectInfoMethod. The caller's Input1 is copied into the
 * method input, the call is awaited, and the typed output is copied into a new output object.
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
   using Input = MelraTia.Core.Input.MyProject.GetMyProjectInfoInputData;
   using Output = MelraTia.Core.Output.MyProject.GetMyProjectInfoOutputData;

   public class GetMyProjectInfo : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new GetMyProjectInfoMethod();
         var input = (method.Input as GetMyProjectInfoMobileInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as GetMyProjectInfoOutput;
         // A null or differently typed output returns an empty output object and skips the copy.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
