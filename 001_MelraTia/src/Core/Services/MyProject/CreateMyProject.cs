/*
 * Runs CreateMyProjectMethod, following the same copy-in, call, copy-out path as its sibling
 * services. The difference is that an exception from the call is turned into an error object
 * instead of being propagated.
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
   using Input = MelraTia.Core.Input.MyProject.CreateMyProjectInputData;
   using Output = MelraTia.Core.Output.MyProject.CreateMyProjectOutputData;

   public class CreateMyProject : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new CreateMyProjectMethod();
         var input = (method.Input as CreateMyProjectMobileInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);

         // Only CallMethod is guarded; exceptions from the input casts or the copy above still
         // propagate.
         try {
            await CallMethod(method);
         } catch(System.Exception e) {
            // The error object carries the exception message and the fixed method name
            // "CreateMyProject", so callers can tell which service failed.
            return new AlriTo.Core.Data.ErrorData() { HasError = true, ErrorMessage = e.Message, MethodName = "CreateMyProject" };
         }

         var output = method.Output as CreateMyProjectOutput;
         // A missing typed output still yields an empty output object rather than an error.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
