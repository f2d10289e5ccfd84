/*
 * Flat result with the associated account, the available and final accounting balances, product
 * code and terms, start and maturity dates, holder name and address, currency and descriptive
 * text. Decimal and DateTime values are non-nullable, so they read 0 and DateTime.MinValue when
 * unset.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
	public class TransferenciaPpOutputData: OutputData
    {

        public string NrCtaDoAssociada { get; set; }

        public decimal SaldoDisponivel { get; set; }

        public string CodigoProduto { get; set; }

        public decimal TaxaJuro { get; set; }

        public string CodigoRenovacao { get; set; }

        public string CodigoCapitalizacao { get; set; }

        /// <summary>
        /// Spelled CodIrsIrc here, not CodIRS_IRC as in the sibling result types, so name-based
        /// mapping must allow for the difference.
        /// </summary>
        public string CodIrsIrc { get; set; }

        public string PrazoVencimento { get; set; }

        public DateTime DataVencimento { get; set; }

        public string NomeTitular { get; set; }

        public string LinhaMorada1 { get; set; }

        public string LinhaMorada2 { get; set; }

        public string Localidade { get; set; }

        public string CodigoPostal { get; set; }

        public string Pais { get; set; }

        public string Estado { get; set; }

        public string CodTituloAcademico { get; set; }

        public string MoedaConta { get; set; }

        public decimal SaldoContabilisticoFinal { get; set; }

        public string DescricaoProduto { get; set; }

        public DateTime DataInicio { get; set; }

        public string DescPrazoDeposito { get; set; }

        /// <summary>
        /// This indicator is a string, not a bool, so its accepted values are not constrained here.
        /// </summary>
        public string IndConstituicaoReforco { get; set; }
    }
}
