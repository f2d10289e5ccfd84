/*
 * Changes a client's email address. _ValidateInputs rejects a missing input, a blank Email or a
 * blank ClientNumber with ValidationException. _Invoke passes the input to PropertyCopier.Copy as
 * the source for the request's Input, awaits the backend call and returns SucessData.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Input;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class SetClientEmail : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            SetClientEmailMethod method = new SetClientEmailMethod();
            SetClientEmailMobileInput input = method.Input as SetClientEmailMobileInput;
            SetClientEmailInputData inputData = Input1 as SetClientEmailInputData;

            // No request field is set by hand here; the request input is filled from inputData in
            // one copy.
            PropertyCopier.Copy(inputData, input.Input);
            await CallMethod(method);
            return new SucessData();
        }

        public override void _ValidateInputs()
        {
            SetClientEmailInputData inputData = Input1 as SetClientEmailInputData;

            // The checks run in order, so an input with both Email and ClientNumber blank reports
            // only the email message.
            if (inputData == null)
            {
                throw new ValidationException("Invalido pedido para alterar email");
            }
            if (String.IsNullOrWhiteSpace(inputData.Email))
            {
                throw new ValidationException("Email não pode ser vazio ou null");
            }
            if (String.IsNullOrWhiteSpace(inputData.ClientNumber))
            {
                throw new ValidationException("Numero do cliente não pode ser vazio ou null");
            }
        }
    }
}
