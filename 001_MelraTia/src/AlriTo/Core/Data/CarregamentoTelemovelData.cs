/*
 * Input data for a phone top-up or reference payment. It holds entity, account, reference, amount,
 * tax id, notification details, and flags that say whether a reference or special reference is
 * used.
 */
namespace AlriTo.Core.Data
{
    public class CarregamentoTelemovelData : InputData
    {
        public string entityId;
        public string account;
        public string reference;
        /// <summary>
        /// Nullable, so an amount that was not supplied (null) can be told apart from an amount of
        /// zero.
        /// </summary>
        public double? amount;
        public string nif;
        public string TipoNotificacao;
        public string ContactoNotificacao;
        public string Entidade;
        public string DescricaoEntidade;
        public string CodigoParametro;
        public string ReferenciaEspecial;
        public string ReferenciaAdicional;
        public bool IsReference;
        public bool IsSpecialReference;
        public string Service;
        public string Product;
        /// <summary>
        /// Starts false and the reference number starts null, so an operation counts as not
        /// pre-authenticated unless both are set.
        /// </summary>
        public bool IsPreAuthenticated = false;

        /// <summary>
        /// Master reference number to perform operation from a previous pre-authenticated operation
        /// </summary>
        public string PreAuthenticatedReferenceNumber = null;
    }
}
