namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados de entrada para pagamento de imposto via DUC.
    /// </summary>
    public class PagamentoDUCData : InputData
    {
        /// <summary>
        /// Montante da declaração de imposto a regularizar.
        /// </summary>
        public decimal Montante;

        /// <summary>
        /// Número da conta de débito.
        /// </summary>
        public string NrContaDO;

        /// <summary>
        /// Número identificador da declaração de imposto.
        /// </summary>
        public string DUC;

        /// <summary>
        /// Código de identificação fiscal associado à declaração de imposto.
        /// </summary>
        public string NIF;

        /// <summary>
        /// Período da declaração de imposto.
        /// </summary>
        public string Periodo;

        /// <summary>
        /// Descrição do período da declaração de imposto.
        /// </summary>
        public string DescricaoPeriodo;

        /// <summary>
        /// Ano da declaração de imposto.
        /// </summary>
        public string Ano;

        /// <summary>
        /// Data limite para regularização da declaração de imposto.
        /// </summary>
        public string DataLimite;

        /// <summary>
        /// Designação do imposto.
        /// </summary>
        public string DescImposto;

        /// <summary>
        /// Data de registo do imposto a regularizar.
        /// </summary>
        public string Data;
    }
}
