/*
 * Changes a client's mobile phone number. _ValidateInputs checks the input type, checks that
 * MobilePhone parses as an int, and checks that ClientNumber is not blank. _Invoke copies the
 * input into the request, awaits the call and returns SucessData.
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
    public class SetClientMobilePhone : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            SetClientMobilePhoneMethod method = new SetClientMobilePhoneMethod();
            SetClientMobilePhoneMobileInput input = method.Input as SetClientMobilePhoneMobileInput;
            SetClientMobilePhoneInputData inputData = Input1 as SetClientMobilePhoneInputData;

            PropertyCopier.Copy(inputData, input.Input);
            await CallMethod(method);

            return new SucessData();
        }

        public override void _ValidateInputs()
        {
            SetClientMobilePhoneInputData inputData = Input1 as SetClientMobilePhoneInputData;

            if (inputData == null)
            {
                throw new ValidationException("Pedido de operação invalida");
            }
            int result;
            // int.TryParse returns false for null, letters or values above 2147483647. For
            // example, "912345678" passes, while a twelve-digit number with a country code fails
            // on overflow. The parsed result is not used afterwards.
            if (!int.TryParse(inputData.MobilePhone, out result))
            {
                throw new ValidationException("O telefone invalido");
            }
            // The phone is checked before the client number, so an input failing both reports only
            // the phone message.
            if (String.IsNullOrWhiteSpace(inputData.ClientNumber))
            {
                throw new ValidationException("numero do cliente não pode ser null ou vazio");
            }
        }
    }
}
