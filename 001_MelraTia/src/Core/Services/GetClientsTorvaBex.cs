/*
 * Fetches the client list from a remote method that takes no request fields and copies its result
 * into GetClientsTorvaBexOutputData.
 */
using System;
using meltania.Methods;
using AlriTo.Core.Exceptions;
using DorroVan;
using meltania.Security;
using AlriTo.Core.Utils;
using AlriTo.Core.Services;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Input;
using MelraTia.Core.Output;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using System.Collections.Generic;

namespace MelraTia.Core.Services
{
    public class GetClientsTorvaBex : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            var method = new GetClientsTorvaBexMethod();
            await CallMethod(method);

            var data = new GetClientsTorvaBexOutputData();
            var output = method.Output as GetClientsTorvaBexOutput;
            // When Output is absent or of another type, the fresh output object comes back as is,
            // and the list substitution below does not run.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            // After a successful copy, callers get an empty list rather than null, so they can
            // iterate without a null check.
            if (data.ClientsTorvaBexData == null)
            {
                data.ClientsTorvaBexData = new List<ClientTorvaBexData>();
            }
            return data;

        }


    }
}
