namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados de entrada para efectuar transferência de conta.
    /// </summary>
    public class TransferenciaDoData : InputData
    {
        /// <summary>
        /// Montante a ser Transferido.
        /// </summary>
        public decimal Montante;

        /// <summary>
        /// Número de Conta Cartão.
        /// </summary>
        public string NrContaCartao;
    }
}
