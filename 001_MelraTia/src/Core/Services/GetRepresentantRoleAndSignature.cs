/*
 * Fetches the representative's role and signature type and maps them into a
 * RepresentanteRoleAndSignature.
 */
using System;
using System.Xml.Serialization;
using meltania.Methods;
using AlriTo.Core.Exceptions;
using DorroVan;
using meltania.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelraTia.Core.Utils;
using MelraTia.App;
using Newtonsoft.Json.Converters;
using AlriTo.Core.Data;
using MelraTia.Core.Output;
using meltania.Proxies;
using AlriTo.Core.Services;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using System.Threading.Tasks;

namespace MelraTia.Core.Services
{
    public class GetRepresentantRoleAndSignature : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            CAGetRepresentantRoleAndSignatureMethod _method = new CAGetRepresentantRoleAndSignatureMethod();
            await CallMethod(_method);
            // Output is hard-cast for each property, so an absent or differently typed Output
            // surfaces as an exception, not an empty result. RoleId, RoleName and SignatureType
            // are copied one by one.
            RepresentanteRoleAndSignature representante = new RepresentanteRoleAndSignature
            {
                RoleId =  ((GetRepresentantRoleAndSignatureOutput)_method.Output).RoleId,
                RoleName = ((GetRepresentantRoleAndSignatureOutput)_method.Output).RoleName,
                SignatureType = ((GetRepresentantRoleAndSignatureOutput)_method.Output).SignatureType
            };
            return representante;
        }
    }
}
