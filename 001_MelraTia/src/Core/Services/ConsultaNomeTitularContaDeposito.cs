/*
 * Looks up the holder name of a deposit account from the NrConta in the caller's input and returns
 * it as NomeBeneficiario.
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
    public class ConsultaNomeTitularContaDeposito : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            // Any exception from the casts, the call or the output read is caught here. The caller
            // therefore receives either a ConsultaNomeTitularContaDepositoData or an ErrorData
            // with HasError set and the exception message, and must check which type came back.
            try
            {
                CAConsultaNomeTitularContaDepositoMethod method = new CAConsultaNomeTitularContaDepositoMethod();
                ConsultaNomeTitularContaDepositoMobileInput input = (ConsultaNomeTitularContaDepositoMobileInput)method.Input;
                input.Input.NrConta = ((ConsultaNomeTitularContaDepositoInputData)Input1).NrConta;
                await CallMethod(method);
                ConsultaNomeTitularContaDepositoOutput output = (ConsultaNomeTitularContaDepositoOutput)method.Output;
                return new ConsultaNomeTitularContaDepositoData()
                {
                    NomeBeneficiario = output.customerName,
                };
            }
            catch (Exception e)
            {
                return new ErrorData() { ErrorMessage = e.Message, HasError = true };
            }
        }
    }
}
