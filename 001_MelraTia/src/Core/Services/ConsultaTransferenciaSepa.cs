/*
 * Sends a SEPA transfer query carrying only the current session's subscription id and returns a
 * plain OutputData after the call, without reading the method's output.
 */
using AlriTo.Core.Services;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaTransferenciaSepa : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaTransferenciaSepaMethod method = new CAConsultaTransferenciaSepaMethod();
            ConsultaTransferenciaSepaMobileInput input = method.Input as ConsultaTransferenciaSepaMobileInput;
            input.Input.SubscriptionId = CAOnlineSession.Current.SubscriptionId;
            await CallMethod(method);
            return new OutputData();
        }
    }
}
