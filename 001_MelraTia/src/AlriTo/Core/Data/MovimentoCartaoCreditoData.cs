namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados de entrada para obter Detalhes/Movimentos de Conta selecionada de CartãoCrédito.
    /// </summary>
    public class MovimentoCartaoCreditoData : InputData
    {
        /// <summary>
        /// Número Cartão de crédito.
        /// </summary>
        public string NrCartao;

        /// <summary>
        /// Número conta de Cartão de Crédito.
        /// </summary>
        public string NrContaCartao;

        /// <summary>
        /// Data inicio do periodo para obter detalhes.
        /// </summary>
        public System.DateTime DataInicio;

        /// <summary>
        /// Data fim do periodo para obter detalhes.
        /// </summary>
        public System.DateTime DataFim;
    }
}
