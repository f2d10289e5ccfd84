/*
 * Creates a subscription through a remote method call. _ValidateInputs requires both NrCartao and
 * NrClienteTorvaBex. _Invoke then copies the caller's input data onto the method request, awaits
 * the call, and copies any typed result into the returned output data.
 */
using System;
using meltania.Methods;
using AlriTo.Core.Exceptions;
using DorroVan;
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
    public class CreateSubscriptionTorvaBex : BaseService
    {
        public override async System.Threading.Tasks.Task<OutputData> _Invoke()
        {
            CreateSubscriptionTorvaBexMethod method = new CreateSubscriptionTorvaBexMethod();
            var input = ((CreateSubscriptionTorvaBexMobileInput)method.Input).Input;
            var inputData = (CreateSubscriptionTorvaBexInputData)Input1;
            // Input1 must already be CreateSubscriptionTorvaBexInputData, or this cast throws. The
            // copy has to happen before CallMethod so the request carries the values.
            PropertyCopier.Copy(inputData, input);
            await CallMethod(method);

            var data = new CreateSubscriptionTorvaBexOutputData();
            var output = method.Output as CreateSubscriptionTorvaBexOutput;
            // If Output is missing or of another type, the caller gets an empty output object
            // instead of an exception.
            if (output == null)
            {
                return data;
            }

            PropertyCopier.Copy(output, data);
            return data;
        }

        public override void _ValidateInputs()
        {
            var inputDataCastom = (CreateSubscriptionTorvaBexInputData)Input1;
            // IsNullOrWhiteSpace rejects null, empty and whitespace-only values such as "  ", so
            // each field needs at least one visible character.
            if (string.IsNullOrWhiteSpace(inputDataCastom.NrCartao))
            {
                throw new ValidationException("NrCartao não pode ser vazio ou null");
            }

            if (string.IsNullOrWhiteSpace(inputDataCastom.NrClienteTorvaBex))
            {
                throw new ValidationException("NrClienteTorvaBex não pode ser vazio ou null");
            }
        }
    }
}
