/*
 * Retrieves a subscription's permissions with a copy, call, copy sequence.
 * GetSubscriptionPermissionsInputData fills the method request, and the awaited result is copied
 * into GetSubscriptionPermissionsOutputData.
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

namespace MelraTia.Core.Services
{
    public class GetSubscriptionPermissions : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            var method = new GetSubscriptionPermissionsMethod();
            var input = ((GetSubscriptionPermissionsMobileInput)method.Input).Input;
            var inputData = (GetSubscriptionPermissionsInputData)Input1;
            PropertyCopier.Copy(inputData, input);
            await CallMethod(method);

            var data = new GetSubscriptionPermissionsOutputData();
            var output = method.Output as GetSubscriptionPermissionsOutput;
            // If the method produced no output of the expected type, the caller receives an empty
            // output object.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }

        public override void _ValidateInputs()
        {
            var inputDataCastom = (GetSubscriptionPermissionsInputData)Input1;
            // Casting a null Input1 succeeds, so null gets its own message here, before the field
            // is read.
            if (inputDataCastom == null) throw new ValidationException("pedido invalido");
            // The subscription number must contain at least one non-whitespace character.
            if (string.IsNullOrWhiteSpace(inputDataCastom.NrAdesaoTorvaBex))
            {
                throw new ValidationException("Numero da adesao nao pode ser vazio ou null");
            }

           
        }
    }
}
