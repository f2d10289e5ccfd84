namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados de entrada para consultar movimentos de cartao.
    /// </summary>
    public class MovimentoCartaoData : InputData
    {
        /// <summary>
        /// Numero de cartao para o qual o movimentos devem ser listados.
        /// </summary>
        public string NrCartao;

        /// <summary>
        /// Numero de conta associada ao cartao.
        /// </summary>
        public string NrConta;

        /// <summary>
        /// Data de incio do periodo para o qual os movimentos devem ser listados.
        /// </summary>
        public System.DateTime DataInicio;

        /// <summary>
        /// Data de fim do periodo para o qual os movimentos devem ser listados.
        /// </summary>
        public System.DateTime DataFim;
    }
}
