/*
 * Input data for a national transfer. The root object groups five sections: general data, ordering
 * party, operation, beneficiary and beneficiary bank. It also holds a subscription id and
 * pre-authentication fields. It has the same sections as ConsultaTransferenciaNacionalData but
 * adds IsPreAuthenticated and PreAuthenticatedReferenceNumber.
 */
namespace AlriTo.Core.Data
{
    public class TransferenciaNacionalData : InputData
    {
        /// <summary>
        /// No section has an initialiser, so all five are null until the caller creates them and
        /// any code reading nested fields must check each one.
        /// </summary>
        public TransferenciaNacionalInputDadosGerais dadosGerais;
        public TransferenciaNacionalInputDadosOrdenante dadosOrdenante;
        public TransferenciaNacionalInputDadosOperacao dadosOperacao;
        public TransferenciaNacionalInputDadosBeneficiario dadosBeneficiario;
        public TransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario;
        /// <summary>
        /// Separate from dadosOrdenante.SubscriptionId; nothing here keeps the two in step.
        /// </summary>
        public string SubscriptionId;
        /// <summary>
        /// Defaults to false, with the reference number null, so the transfer is treated as not
        /// pre-authenticated unless both are set.
        /// </summary>
        public bool IsPreAuthenticated = false;

        /// <summary>
        /// Master reference number to perform operation from a previous pre-authenticated operation
        /// </summary>
        public string PreAuthenticatedReferenceNumber = null;
    }

    /// <summary>
    /// General identifiers: origin code, original id and cancellation id.
    /// </summary>
    public class TransferenciaNacionalInputDadosGerais
    {
        public string CodigoOrigem;
        public string IdOriginal;
        public string IdAnulacao;
    }

    /// <summary>
    /// Ordering party details; strong authentication and notification settings are strings, not
    /// booleans.
    /// </summary>
    public class TransferenciaNacionalInputDadosOrdenante
    {
        public string ContaOrdenante;
        public string SubscriptionId;
        public string NumeroCliente;
        public string NomeOrdenante;
        public string MoradaOrdenante;
        public string LocalidadeOrdenante;
        public string PaisOrdenante;
        public string CodigoMoedaContaOrdenante;
        public string TipoOrdenante;
        public string BicOrdenante;
        public string CodigoTransaccao;
        public string HasStrongAuthentication;
        public string TipoNotificacao;
        public string ContactoNotificacao;

    }

    public class TransferenciaNacionalInputDadosOperacao
    {
        /// <summary>
        /// The only numeric field in the operation section; the exchange rate, urgency and date
        /// fields are strings.
        /// </summary>
        public decimal Montante;
        public string CodigoMoedaOperacao;
        public string TaxaCambioNegociada;
        public string Urgente;
        public string DataDispinibilizacaoBeneficiario;
        public string InformacaoComplementar;
        public string NaturezaOperacao;
        public string CodigoDespesas;
        public string CodigoCOE;
        public string CodigoOperacao;
        public string Supervisor;
        public string Password;

    }

    /// <summary>
    /// Beneficiary account type, IBAN, name and address.
    /// </summary>
    public class TransferenciaNacionalInputDadosBeneficiario
    {
        public string TipoContaBeneficiario;
        public string IBANContaBeneficiario;
        public string NomeBenificiario;
        public string MoradaBeneficiario;
        public string LocalidadeBeneficiario;
        public string PaisBeneficiario;


    }

    /// <summary>
    /// Beneficiary bank BIC, name, branch, address and country code.
    /// </summary>
    public class TransferenciaNacionalInputDadosBancoBeneficiario
    {
        public string BICBancoBeneficiario;
        public string NomeBancoBeneficiario;
        public string BalcaoBancoBeneficiario;
        public string EnderecoBancoBeneficiario;
        public string CodigoPaisBancoBeneficiario;
    }
}
