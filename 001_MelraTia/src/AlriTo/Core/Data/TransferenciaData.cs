/*
 * Input models for transfers. TransferData holds account, amount, description and NIB.
 * TransferenciaData adds an operation code, beneficiary name, notification detail and
 * pre-authentication fields.
 */
namespace AlriTo.Core.Data
{
    public class TransferData : InputData
    {
        public string AccountNumber;
        public double Amount;
        public string Description;
        public string Nib;
    }

    public class TransferenciaData : InputData
    {
        public string accountNumber;
        public double amount;
        public string description;
        public string nib;
        public string operationCode;
        public string nomeBeneficiario;
        /// <summary>
        /// Null until assigned; once created, its Tipo already defaults to "1".
        /// </summary>
        public TransferenciaInterbancariaInputNotificacaoDetalhe Notificacao;
        public bool IsPreAuthenticated = false;

        /// <summary>
        /// Master reference number to perform operation from a previous pre-authenticated operation
        /// </summary>
        public string PreAuthenticatedReferenceNumber = null;
    }

    public class TransferenciaInterbancariaInputNotificacaoDetalhe
    {
        public string Contacto;
        /// <summary>
        /// Each new instance starts with "1" unless set otherwise.
        /// </summary>
        public string Tipo = "1";
    }
}
