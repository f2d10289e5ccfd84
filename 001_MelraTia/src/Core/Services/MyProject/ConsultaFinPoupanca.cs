/*
 * Wraps ConsultaFinPoupancaMethod. The caller's Input1 is copied into the method input, the call
 * is awaited, and the method's typed output is copied into a fresh output object that is returned.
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
   using Input = MelraTia.Core.Input.MyProject.ConsultaFinPoupancaInputData;
   using Output = MelraTia.Core.Output.MyProject.ConsultaFinPoupancaOutputData;

   public class ConsultaFinPoupanca : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new ConsultaFinPoupancaMethod();
         // Here the method input is reached through ConsultaFinPoupanalriToInput. The other
         // services in this folder use a MobileInput type at this point.
         var input = (method.Input as ConsultaFinPoupanalriToInput).Input;
         var inputData = Input1 as Input;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as ConsultaFinPoupancaOutput;
         // With no typed output, the caller gets an empty output object rather than null.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
