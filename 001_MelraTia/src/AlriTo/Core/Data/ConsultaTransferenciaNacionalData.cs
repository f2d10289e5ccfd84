/*
 * Input data for a national transfer query. The root object groups five sections: general data,
 * ordering party, operation, beneficiary and beneficiary bank. The fields use the same names as
 * TransferenciaNacionalData, but the root lacks its pre-authentication fields.
 */
namespace AlriTo.Core.Data
{
    public class ConsultaTransferenciaNacionalData : InputData
    {
        /// <summary>
        /// None of the five sections has an initialiser, so each stays null until the caller
        /// creates it; code reading nested fields must check each section.
        /// </summary>
        public ConsultaTransferenciaNacionalInputDadosGerais dadosGerais;
        public ConsultaTransferenciaNacionalInputDadosOrdenante dadosOrdenante;
        public ConsultaTransferenciaNacionalInputDadosOperacao dadosOperacao;
        public ConsultaTransferenciaNacionalInputDadosBeneficiario dadosBeneficiario;
        public ConsultaTransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario;
        /// <summary>
        /// Kept apart from dadosOrdenante.SubscriptionId; nothing here keeps the two equal, so both
        /// must be set when both are read.
        /// </summary>
        public string SubscriptionId;
    }

    /// <summary>
    /// General identifiers of the query: origin code, original id and cancellation id.
    /// </summary>
    public class ConsultaTransferenciaNacionalInputDadosGerais
    {
        public string CodigoOrigem;
        public string IdOriginal;
        public string IdAnulacao;
    }

    /// <summary>
    /// Ordering party details. Strong authentication and notification settings are carried as
    /// strings here, not booleans.
    /// </summary>
    public class ConsultaTransferenciaNacionalInputDadosOrdenante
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

    public class ConsultaTransferenciaNacionalInputDadosOperacao
    {
        /// <summary>
        /// The only numeric field of the operation; the rate, urgency and availability date are
        /// passed as strings.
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
    /// Beneficiary account type, IBAN, name and address, all strings.
    /// </summary>
    public class ConsultaTransferenciaNacionalInputDadosBeneficiario
    {
        public string TipoContaBeneficiario;
        public string IBANContaBeneficiario;
        public string NomeBenificiario;
        public string MoradaBeneficiario;
        public string LocalidadeBeneficiario;
        public string PaisBeneficiario;


    }

    /// <summary>
    /// Beneficiary bank identification and address, all strings.
    /// </summary>
    public class ConsultaTransferenciaNacionalInputDadosBancoBeneficiario
    {
        public string BICBancoBeneficiario;
        public string NomeBancoBeneficiario;
        public string BalcaoBancoBeneficiario;
        public string EnderecoBancoBeneficiario;
        public string CodigoPaisBancoBeneficiario;

    }
}
