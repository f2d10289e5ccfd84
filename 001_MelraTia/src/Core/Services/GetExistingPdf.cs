/*
 * Retrieves an already generated PDF. The caller's GetExistingPdfInputData is copied onto the
 * method request, the call is awaited, and any typed result is copied into
 * GetExistingPdfOutputData. This class defines no input check of its own.
 */
using System;
using System.Xml.Serialization;
using meltania.Methods;
using AlriTo.Core.Exceptions;
using DorroVan;
using meltania.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlriTo.Core.Utils;
using MelraTia.Core.Utils;
using MelraTia.App;
using Newtonsoft.Json.Converters;
using AlriTo.Core.Data;
using MelraTia.Core.Output;
using meltania.Proxies;
using AlriTo.Core.Services;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;

namespace MelraTia.Core.Services
{
    public class GetExistingPdf : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            GetExistingPdfMethod method = new GetExistingPdfMethod();
            var input = ((GetExistingPdfMobileInput)method.Input).Input;
            var inputData = (GetExistingPdfInputData)Input1;
            // Input1 must be GetExistingPdfInputData; any other type makes this cast throw before
            // any call is made.
            PropertyCopier.Copy(inputData, input);
            await CallMethod(method);

            var data = new GetExistingPdfOutputData();
            // The as-cast turns an absent or unexpected Output into an empty result instead of an
            // exception.
            var output = method.Output as GetExistingPdfOutput;
            if (output == null)
            {
                return data;
            }
            
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
