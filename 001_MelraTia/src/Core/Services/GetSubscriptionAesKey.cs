/*
 * Requests the AES key of a subscription. Validation requires NrAdesaoTorvaBex. _Invoke then
 * copies GetSubscriptionAesKeyInputData onto the GetSubscriptionsAesKeyMethod request, awaits the
 * call and copies any typed result into GetSubscriptionAesKeyOutputData.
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
    public class GetSubscriptionAesKey : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            var method = new GetSubscriptionsAesKeyMethod();
            var input = ((GetSubscriptionAesKeyMobileInput)method.Input).Input;
            var inputData = (GetSubscriptionAesKeyInputData)Input1;
            // The request is filled before CallMethod so the copied values go out with the call.
            PropertyCopier.Copy(inputData, input);
            await CallMethod(method);

            var data = new GetSubscriptionAesKeyOutputData();
            // If Output is absent or unexpected, the caller gets an empty output object.
            var output = method.Output as GetSubscriptionAesKeyOutput;
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }

        public override void _ValidateInputs()
        {
            var inputDataCastom = (GetSubscriptionAesKeyInputData)Input1;
            // Only this one field is checked; a null, empty or whitespace-only number throws
            // before any call.
            if (string.IsNullOrWhiteSpace(inputDataCastom.NrAdesaoTorvaBex))
            {
                throw new ValidationException("O numero da adesao nao pode ser vazio ou null");
            }
        }
    }
}
