/*
 * Input data holding the account number whose holder name is looked up.
 */
namespace AlriTo.Core.Data
{
    public class ConsultaNomeTitularContaDepositoInputData : InputData
    {
        public string NrConta;
    }
}
