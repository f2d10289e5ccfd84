/*
 * Input data for a SEPA commission: source account, price channel, commission code and destination
 * IBAN.
 */
namespace AlriTo.Core.Data
{
    public class ComissaoTransferenciaSepaData : InputData
    {
        public string ContaOrigem;
        public string CanalPrecario;
        public string CodigoComissao;
        public string IBANDestino;
    }
}
