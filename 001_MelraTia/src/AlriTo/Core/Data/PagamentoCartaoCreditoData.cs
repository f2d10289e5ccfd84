namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados de entrada para pagamento da conta de cartão do cliente.
    /// </summary>
    public class PagamentoCartaoCreditoData : InputData
    {
        /// <summary>
        /// Id do canal usado para pagamento.
        /// </summary>
        public string IdCanal;

        /// <summary>
        /// Montante a pagar.
        /// </summary>
        public decimal Montante;

        /// <summary>
        /// Número da conta cartão.
        /// </summary>
        public string NrCtaCartao;

        /// <summary>
        /// Conta de débito.
        /// </summary>
        public string NrCtaDO;

        /// <summary>
        /// Número do cartão.
        /// </summary>
        public string NrCartao;
    }
}
