/*
 * Fetches the balances of the account in the caller's AccountNumberData. It maps the accounting,
 * authorized and available balances, owner name and pending charges from SaldoOutput into a
 * SaldoData.
 */
using AlriTo.Core.Data;
using meltania.Methods;
using meltania.Proxies;
using AlriTo.Core.Services;
using System;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Core.Services
{
    public class ConsultaSaldo : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            CAConsultaSaldoMethod method = new CAConsultaSaldoMethod();
            ConsultaSaldoMobileInput input = method.Input as ConsultaSaldoMobileInput;
            input.Input.AccountNumber = (Input1 as AccountNumberData).AccountNumber;
            await CallMethod(method);
            var e = method.Output;
            var output = e as SaldoOutput;
            // A null or differently typed output returns an empty SaldoData, so callers get
            // default balances rather than an exception.
            if (output == null)
            {
                return new SaldoData();
            }
            return new SaldoData()
            {
                accountingBalance = output.accountingBalance,
                authorizedBalance = output.authorizedBalance,
                availableBalance = output.availableBalance,
                firstAccountOwnerName = output.firstAccountOwnerName,
                pendingChargeTotal = output.pendingChargeTotal
            };
        }
    }
}
