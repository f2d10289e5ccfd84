/*
 * Requests the IBAN details for the account in the caller's AccountNumberData, using the current
 * session's subscription id. It maps the NibOutput to an IBANData holding BIC, IBAN,
 * CodTitularidade and NAM.
 */
using AlriTo.Core.Data;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaNib : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaNibMethod method = new CAConsultaNibMethod();
            ConsultaNibMobileInput input = method.Input as ConsultaNibMobileInput;
            input.Input.AccountNumber = (Input1 as AccountNumberData).AccountNumber;
            // The subscription id comes from CAOnlineSession.Current, so a session must exist
            // before this service runs.
            input.Input.SubscriptionId = CAOnlineSession.Current.SubscriptionId;
            await CallMethod(method);
            NibOutput output = method.Output as NibOutput;

            IBANData ibanData = new IBANData()
            {
                BIC = output.BIC,
                CodTitularidade = output.CodTitularidade,
                IBAN = output.IBAN,
                NAM = output.NAM,
            };
            return ibanData;
        }
    }
}
