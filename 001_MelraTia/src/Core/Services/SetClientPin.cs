/*
 * Changes the client's mobile PIN. _ValidateInputs requires a non-null SetClientPinInputData with
 * non-blank NewMobilePin and NewMobilePinConfirmation. _Invoke copies the input into the request,
 * awaits the call and returns SucessData.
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
    public class SetClientPin : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            SetClientPinMethod method = new SetClientPinMethod();
            SetClientPinMobileInput input = method.Input as SetClientPinMobileInput;
            SetClientPinInputData inputData = Input1 as SetClientPinInputData;

            PropertyCopier.Copy(inputData, input.Input);
            await CallMethod(method);

            return new SucessData();
        }

        public override void _ValidateInputs()
        {
            SetClientPinInputData inputData = Input1 as SetClientPinInputData;

            if (inputData == null)
            {
                throw new ValidationException("Invalido pedido de alterar o pin");
            }
            // Each PIN field is tested only for being blank; this method does not compare the two
            // values, so "1234" and "5678" both pass.
            if (String.IsNullOrWhiteSpace(inputData.NewMobilePin))
            {
                throw new ValidationException("O pin nao pode ser vazio ou null");
            }
            if (String.IsNullOrWhiteSpace(inputData.NewMobilePinConfirmation))
            {
                throw new ValidationException("A confirmação do novo pin nao pode ser vazio ou null");
            }
        }
    }
}
