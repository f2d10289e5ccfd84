/*
 * Records a client's acceptance of the general conditions. _Invoke copies the
 * SetClientGeneralConditionsInputData properties into the request input via PropertyCopier.Copy.
 * It then awaits the backend call and returns SucessData without reading any output.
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
    public class SetClientGeneralConditions : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            SetClientGeneralConditionsMethod method = new SetClientGeneralConditionsMethod();
            SetClientGeneralConditionsMobileInput input = method.Input as SetClientGeneralConditionsMobileInput;
            SetClientGeneralConditionsInputData inputData = Input1 as SetClientGeneralConditionsInputData;

            // Request fields are not assigned one by one; the request input is filled from
            // inputData in a single copy.
            PropertyCopier.Copy(inputData, input.Input);
            await CallMethod(method);
            return new SucessData();
        }

        /// <summary>
        /// Only NrClienteTorvaBex is required; a null or wrong-type input is rejected first.
        /// </summary>
        public override void _ValidateInputs()
        {
            SetClientGeneralConditionsInputData inputData = Input1 as SetClientGeneralConditionsInputData;

            if (inputData == null)
            {
                throw new ValidationException("aceitação das condições pedido invalido");
            }
            // IsNullOrWhiteSpace treats null, "" and "   " alike, so a value made only of spaces
            // counts as missing.
            if (String.IsNullOrWhiteSpace(inputData.NrClienteTorvaBex))
            {
                throw new ValidationException("Numero da adesão do teen não pode ser vazio ou null");
            }
        }
    }
}
