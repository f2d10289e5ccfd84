namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados de entrada para obter Resumo do Extracto de Conta de determinado Número de Extracto.
    /// </summary>
    public class ResumoExtractoContaCartaoData : InputData
    {
        /// <summary>
        /// Número do Extracto.
        /// </summary>
        public string NrExtracto;

        /// <summary>
        /// Número da Conta de cartão de Crédito.
        /// </summary>
        public string NrContaCartao;
    }
}
