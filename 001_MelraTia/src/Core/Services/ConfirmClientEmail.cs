/*
 * Validates an email-confirmation request, sends it through ConfirmClientEmailMethod and turns the
 * method's output into a ConfirmClientEmailOutputData. _ValidateInputs checks Input1's type, the
 * token and the client number. _Invoke then casts Input1 with no further check, so it depends on
 * validation having run first. When the output is missing or of another type, an empty data object
 * is returned instead of null.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.Core.Output;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConfirmClientEmail : BaseService
    {
        public override void _ValidateInputs()
        {
            var inputData = Input1 as Input.ConfirmClientEmailInputData;
            // The "as" cast yields null both when Input1 is null and when it is another type, so
            // this one check covers both cases.
            if (inputData == null)
            {
                throw new ValidationException("Invalid pedido para confirmar o email");
            }
            if (string.IsNullOrWhiteSpace(inputData.EmailToken))
            {
                throw new ValidationException("O email token nao pode ser null ou vazio");
            }
            if (string.IsNullOrWhiteSpace(inputData.ClientNumber))
            {
                throw new ValidationException("o numero do cliente nao pode ser vazio ou null");
            }
        }

        public override async Task<OutputData> _Invoke()
        {
            ConfirmClientEmailMethod method = new ConfirmClientEmailMethod();
            // The request is written into the Input nested in the method's own mobile input, not
            // into a separate object that would then need attaching.
            ConfirmClientEmailInput input = ((ConfirmClientEmailMobileInput)method.Input).Input;
            Input.ConfirmClientEmailInputData inputData = ((Input.ConfirmClientEmailInputData)Input1);
            
            // PropertyCopier.Copy is given the validated request data and that nested input
            // object.
            PropertyCopier.Copy(inputData, input);
            
            await CallMethod(method);
            ConfirmClientEmailOutputData data = new ConfirmClientEmailOutputData();
            ConfirmClientEmailOutput output = method.Output as ConfirmClientEmailOutput;
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
