/*
 * Runs ObtemDescricoesGenericasMethod with the caller's ObtemDescricoesGenericasInputData and
 * returns an ObtemDescricoesGenericasOutputData. PropertyCopier.Copy is the bridge in both
 * directions: from the caller's data into the method's request, and from the method's output into
 * the returned object.
 */
using System;
using System.Threading.Tasks;
using meltania.Methods;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using meltania.Utils;
using meltania.Methods;
using AlriTo.Core;
using DorroVan;
using Newtonsoft.Json;

namespace MelraTia.Core.Services
{
    public class ObtemDescricoesGenericas : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new ObtemDescricoesGenericasMethod();
            var input = ((ObtemDescricoesGenericasMobileInput)method.Input).Input;

            // The as cast gives null when Input1 is of another type, and PropertyCopier.Copy then
            // receives that null as its source.
            var inputData = Input1 as ObtemDescricoesGenericasInputData;
            PropertyCopier.Copy(inputData, input);

            await base.CallMethod(method);

            ObtemDescricoesGenericasOutputData retvalue = new ObtemDescricoesGenericasOutputData();
            var ota = method.Output;
            var Data = ota as ObtemDescricoesGenericasOutput;
            // When the output is missing or of another type, an empty, unfilled result object is
            // returned instead of null.
            if (Data == null)
            {
                return retvalue;
            }

            PropertyCopier.Copy(Data, retvalue);

            return retvalue;
        }
    }
}
