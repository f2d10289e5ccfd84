namespace AlriTo.Core.Data
{
    /// <summary>
    /// Dados necessários para processar o pagamento de serviços.
    /// </summary>
    public class PagamentoServicosData : InputData
    {
        /// <summary>
        /// Cardid.
        /// </summary>
        public string CID;

        /// <summary>
        /// Entity.
        /// </summary>
        public string ENTIDAD;

        /// <summary>
        /// Entity description.
        /// </summary>
        public string DESCENT;

        /// <summary>
        /// Reference pagment.
        /// </summary>
        public string REFPAG;

        /// <summary>
        /// Amount.
        /// </summary>
        public decimal TAMT;

        /// <summary>
        /// Notification type
        /// </summary>
        public string TipoNotificacao;

        /// <summary>
        /// Notification contact
        /// </summary>
        public string ContactoNotificacao;

        /// <summary>
        /// Indica se a operação tem autenticação forte ativa.
        /// </summary>
        public bool IsPreAuthenticated = false;

        /// <summary>
        /// Master reference number to perform operation from a previous pre-authenticated operation
        /// </summary>
        public string PreAuthenticatedReferenceNumber = null;

    }
}
