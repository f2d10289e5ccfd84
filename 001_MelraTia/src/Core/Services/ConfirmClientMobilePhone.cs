using System;
using DorroVan;
using System.Threading.Tasks;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Utils;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Services;
using MelraTia.Core.Output;
using MelraTia.Core.Input;

namespace MelraTia.Core.Services
{
    public class ConfirmClientMobilePhone : BaseService
    {
        public override void _ValidateInputs()
        {
            var inputData = Input1 as ConfirmMobilePhoneInputData;
            // A null Input1 and an Input1 of another type both end up here, because "as" returns
            // null in either case.
            if (inputData == null)
            {
                throw new ValidationException("Invalido pedido para confirmar o telefone");
            }

            if (string.IsNullOrWhiteSpace(inputData.ClientNumber))
            {
                throw new ValidationException("O numero do cliente nao pode ser null ou vazio");
            }

            if (string.IsNullOrWhiteSpace(inputData.MobilePhoneToken))
            {
                throw new ValidationException("O telefone nao pode ser null ou vazio");
            }
          
        }

        public override async Task<OutputData> _Invoke()
        {
            ConfirmClientMobilePhoneMethod method = new ConfirmClientMobilePhoneMethod();
            ConfirmClientMobilePhoneInput input = ((ConfirmClientMobilePhoneMobileInput)method.Input).Input;
            ConfirmMobilePhoneInputData inputData = ((ConfirmMobilePhoneInputData)Input1);
            // The request's fields are handed to PropertyCopier.Copy together with the Input
            // inside the method's mobile input.
            PropertyCopier.Copy(inputData, input);
            
            await CallMethod(method);
            ConfirmMobilePhoneOutputData data = new ConfirmMobilePhoneOutputData();
            ConfirmClientMobilePhoneOutput output = method.Output as ConfirmClientMobilePhoneOutput;
            // Both branches return a ConfirmMobilePhoneOutputData, so callers get an object rather
            // than null even when the output is absent.
            if (output == null)
            {
                return data;
            }
            PropertyCopier.Copy(output, data);
            return data;
        }
    }
}
