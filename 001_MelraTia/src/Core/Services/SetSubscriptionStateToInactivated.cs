/*
 * Marks a subscription as inactivated. _Invoke hands SetSubscriptionStateToInactivatedInputData to
 * PropertyCopier.Copy as the source for the request input. It then awaits the backend method and
 * returns SucessData without inspecting output. Its validation matches the activated and canceled
 * services check for check.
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
    public class SetSubscriptionStateToInactivated : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            SetSubscriptionStateToInactivatedMethod method = new SetSubscriptionStateToInactivatedMethod();
            SetSubscriptionStateToInactivatedMobileInput input = method.Input as SetSubscriptionStateToInactivatedMobileInput;
            SetSubscriptionStateToInactivatedInputData inputData = Input1 as SetSubscriptionStateToInactivatedInputData;

            // Request values come from inputData through this one copy rather than through
            // individual assignments.
            PropertyCopier.Copy(inputData, input.Input);
            await CallMethod(method);

            return new SucessData();
        }

        /// <summary>
        /// A null or wrong-type input, or a blank NrAdesaoTorvaBex, is rejected before any call is
        /// made.
        /// </summary>
        public override void _ValidateInputs()
        {
            SetSubscriptionStateToInactivatedInputData inputData = Input1 as SetSubscriptionStateToInactivatedInputData;

            if (inputData == null)
            {
                throw new ValidationException("Pedido de alteração do estado invalido");
            }
            // Whitespace-only values such as "  " are rejected here together with null and "".
            if (String.IsNullOrWhiteSpace(inputData.NrAdesaoTorvaBex))
            {
                throw new ValidationException("Numero da adesão não pode ser vazio ou null");
            }
        }
    }
}
