/*
 * Forwards one request to ConsultaContasSAVPorAdesaoParticularMethod. The caller's Input1 is
 * copied into the method's nested input, CallMethod is awaited, and the method's output is copied
 * into a new output object. Each call builds its own method, so nothing is shared between
 * requests.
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
   using Input = MelraTia.Core.Input.MyProject.ConsultaContasSAVPorAdesaoParticularInputData;
   using Output = MelraTia.Core.Output.MyProject.ConsultaContasSAVPorAdesaoParticularOutputData;

   public class ConsultaContasSAVPorAdesaoParticular : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new ConsultaContasSAVPorAdesaoParticularMethod();
         var input = (method.Input as ConsultaContasSAVPorAdesaoParticularMobileInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as ConsultaContasSAVPorAdesaoParticularOutput;
         // When the method leaves no output of the expected type, an empty output object is
         // returned instead of null, and the copy step is skipped.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
