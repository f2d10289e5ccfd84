/*
 * Input data for a SEPA transfer: beneficiary and bank, codes, debit account, amount and
 * commission, notification details and pre-authentication fields.
 */
namespace AlriTo.Core.Data
{
    public class TransferenciaSepaData : InputData
    {
        public string BICBancoBeneficiario;
        public string ChaveRefSepa;
        public string CodigoCOE;
        public string CodigoComissao;
        public string CodigoDespesas;
        public string CodigoMoeda;
        public string CodigoOperacao;
        public string ContaDO;
        public string HasStrongAuthentication;
        public string IBANContaBeneficiario;
        public string InformacaoComplementar;
        /// <summary>
        /// Both amounts here are double, unlike the decimal Montante in
        /// TransferenciaNacionalInputDadosOperacao.
        /// </summary>
        public double Montante;
        public double MontanteComissao;
        public string NomeBenificiario;
        public string NotificacaoContacto;
        public string NotificacaoTipo;
        /// <summary>
        /// Defaults to false with a null reference number, so pre-authentication applies only when
        /// the caller sets both.
        /// </summary>
        public bool IsPreAuthenticated = false;

        /// <summary>
        /// Master reference number to perform operation from a previous pre-authenticated operation
        /// </summary>
        public string PreAuthenticatedReferenceNumber = null;
    }
}
