/*
 * Looks up one account by NrConta and returns its product, branch, schedule, rate, term and debt
 * figures. Amounts use decimal, and the dates are non-nullable DateTime.
 */
using System;

namespace meltania.Proxies.CAPronto
{
    public class ConsultaContaDetalhe_CCO_PorAdesaoParticularMobileInput : MobileInput<ConsultaContaDetalhe_CCO_PorAdesaoParticularInput> { }

    public class ConsultaContaDetalhe_CCO_PorAdesaoParticularInput
    {
        public string NrConta { get; set; }
    }

    public class ConsultaContaDetalhe_CCO_PorAdesaoParticularOutput : MethodOutput
    {
        public string NrConta { get; set; }
        public string Classe { get; set; }
        public string Grupo { get; set; }
        public string Produto { get; set; }
        public string DescricaoProduto { get; set; }
        public string Balcao { get; set; }
        public string DescricaoBalcao { get; set; }
        public decimal LimiteEmprestimo { get; set; }
        /// <summary>
        /// This date and the two below cannot be null, so a missing date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DataProximaPrestacao { get; set; }
        public decimal ValorProximaPrestacao { get; set; }
        public string NrContaAssociada { get; set; }
        public DateTime DataConstituicao { get; set; }
        public DateTime DataVencimento { get; set; }
        /// <summary>
        /// Prazo is a string, unlike the DateTime fields around it, so it is not parsed or checked
        /// here.
        /// </summary>
        public String Prazo { get; set; }
        public string FrequenciaPagamento { get; set; }
        public decimal TaxaJuro { get; set; }
        public decimal MontanteDivida { get; set; }
        public string Aceitante { get; set; }
        public string Familia { get; set; }
        public string Destino { get; set; }
    }
}
