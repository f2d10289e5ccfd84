namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados de entrada para pesquisa de conta.
    /// </summary>
    public class DadosContaCartaoData : InputData
    {
        /// <summary>
        /// Numero conta Cartão de Crédito.
        /// </summary>
        public string NrContaCartao;
    }
}
