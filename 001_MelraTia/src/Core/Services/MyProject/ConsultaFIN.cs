/*
 * Runs ConsultaFINMethod for one request. Input1 is copied into the method's nested input before
 * CallMethod is awaited, and the typed output is copied into a new output object afterwards.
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
   using Input = MelraTia.Core.Input.MyProject.ConsultaFINInputData;
   using Output = MelraTia.Core.Output.MyProject.ConsultaFINOutputData;

   public class ConsultaFIN : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new ConsultaFINMethod();
         var input = (method.Input as ConsultaFINMobileInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         // The `as` cast yields null for a missing or differently typed output. In that case an
         // empty output object goes back to the caller.
         var output = method.Output as ConsultaFINOutput;
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
