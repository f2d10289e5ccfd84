/*
 * Input data pairing a DUC value with the account number.
 */
namespace AlriTo.Core.Data
{
    public class ReferenciaDUCData : InputData
    {
        public string DUC;
        public string NrConta;
    }
}
