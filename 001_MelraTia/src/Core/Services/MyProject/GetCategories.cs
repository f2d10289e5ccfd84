/*
 * Fetches categories through GetCategoriesMethod. Input1 is copied into the method input,
 * CallMethod is awaited, and the typed output is copied into a new output object.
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
   using Input = MelraTia.Core.Input.MyProject.GetCategoriesInputData;
   using Output = MelraTia.Core.Output.MyProject.GetCategoriesOutputData;

   public class GetCategories : BaseService 
   {
      public async override Task<DorroVan.OutputData> _Invoke()
      {
         var method = new GetCategoriesMethod();
         // Direct casts are used here and on the next line. If the types differ they throw
         // InvalidCastException, where an `as` cast would yield null.
         var input = ((GetCategoriesMobileInput)method.Input).Input;
         var inputData = (Input)Input1;
         PropertyCopier.Copy(inputData, input);
         await CallMethod(method);

         var output = method.Output as GetCategoriesOutput;
         // No typed output means an empty output object is returned.
         if (output == null) return new Output();
         var data = new Output();
         PropertyCopier.Copy(output, data);
         return data;
      }

	 }  
}
