/*
 * Serves one request through ConsultaProdutosConstituirMethod. The caller's Input1 is copied into
 * the method's nested input, CallMethod is awaited, and the method's output is copied into a new
 * output object for the caller.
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
   using Input = MelraTia.Core.Input.MyProject.ConsultaProdutosConstituirInputData;
   using Output = MelraTia.Core.Output.MyProject.ConsultaProdutosConstituirOutputData;

   public class ConsultaProdutosConstituir : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new ConsultaProdutosConstituirMethod();
         var input = (method.Input as ConsultaProdutosConstituirMobileInput).Input;
         var inputData = Input1 as Input;
         // The copy must happen before CallMethod, because the method reads its input when it
         // runs.
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as ConsultaProdutosConstituirOutput;
         // A null or differently typed output returns an empty output object, so the caller never
         // receives null from this branch.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
