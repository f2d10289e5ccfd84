/*
 * Shared item types for the CAPronto proxies. Account feeds CreateProposalInput, and the
 * ListaProdutos entries feed ConsultaLimiteCreditoPreAprovadoOutput.
 * ContaCCOPorAdesaoParticularDetalhe fills the account list, DefaultValues fills
 * DefaultValuesOutput, and ObjectDescription types four CalculateOutput fields.
 */
namespace meltania.Proxies.CAPronto
{
    public class Account
    {
        public string NrConta { get; set; }
        public string CodigoBalcao { get; set; }
        public string Gestor { get; set; }
    }

    /// <summary>
    /// Declares no properties, so an entry holds no values of its own. In
    /// GetAuthorizationCRCOutput, only the number of entries and whether each is null can be read.
    /// </summary>
    public class AuthorizationCRC
    {
    }

    public class ConsultaLimiteCreditoPreAprovadoOutputListaProdutos
    {
        public string Canal { get; set; }
        public decimal MontanteDisponivel { get; set; }
        public decimal MontanteUtilizado { get; set; }
        public string CRC { get; set; }
    }

    public class ContaCCOPorAdesaoParticularDetalhe
    {
        public string Conta { get; set; }
        public string Destino { get; set; }
        public string DescricaoBalcao { get; set; }
        public decimal MontanteDivida { get; set; }
        /// <summary>
        /// This DateTime is not nullable, so an absent date stays at default(DateTime),
        /// DateTime.MinValue, rather than null.
        /// </summary>
        public System.DateTime DataProximaPrestacao { get; set; }
        public decimal ValorProximaPrestacao { get; set; }
    }

    public class DefaultValues
    {
        public int IdRubric { get; set; }
        /// <summary>
        /// These bounds are doubles, unlike the decimal amounts elsewhere in this namespace, so
        /// they carry binary floating-point rounding.
        /// </summary>
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double DefaultValue { get; set; }
    }

    public class GetCustomerContextOutputAccounts
    {
        public string AccountNumber { get; set; }
        public string Balcao { get; set; }
        public string GestorConta { get; set; }
    }

    public class ProductLimit
    {
    }

    /// <summary>
    /// Has no properties, so each CalculateOutput field of this type can only show whether an
    /// instance is present.
    /// </summary>
    public class ObjectDescription
    {
    }
}
