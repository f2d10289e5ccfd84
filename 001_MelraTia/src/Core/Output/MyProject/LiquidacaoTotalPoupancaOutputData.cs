/*
 * Flat result holding the available balance, associated account, holder name and address, product
 * code, rate, start and maturity dates, interest, penalty and tax amounts, and product
 * descriptions. Decimal and DateTime fields are non-nullable, so unset values read 0 and
 * DateTime.MinValue.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.MyProject
{
    public class LiquidacaoTotalPoupancaOutputData : OutputData
    {
        public decimal SaldoDisponivel { get; set; }

        public string NrCtaDOAssociada { get; set; }

        public string NomeTitular { get; set; }

        public string LinhaMorada1 { get; set; }

        public string LinhaMorada2 { get; set; }

        public string Localidade { get; set; }

        public string CodigoPostal { get; set; }

        public string Pais { get; set; }

        public string CodigoProduto { get; set; }

        public decimal TaxaJuro { get; set; }

        /// <summary>
        /// Uses DataInicio where LiquidacaoTotalOutputData uses DataAbertura, so shared mapping
        /// code must not assume one name for both.
        /// </summary>
        public DateTime DataInicio { get; set; }

        public string CodigoRenovacao { get; set; }

        public string CodigoCapitalizacao { get; set; }

        public string CodIRS_IRC { get; set; }

        public string PrazoVencimento { get; set; }

        public DateTime DataVencimento { get; set; }

        public decimal JuroLiquido { get; set; }

        public decimal JuroBruto { get; set; }

        public decimal MontantePenalizacao { get; set; }

        /// <summary>
        /// JuroBrutoPenalizacao is a separate decimal, and nothing here derives it from JuroBruto
        /// and MontantePenalizacao.
        /// </summary>
        public decimal JuroBrutoPenalizacao { get; set; }

        public decimal ImpostoIRS_IRC { get; set; }

        public string NomeCompleto { get; set; }

        public string CodTituloAcademico { get; set; }

        public string MoedaConta { get; set; }

        public string DescricaoProduto { get; set; }

    }
}
