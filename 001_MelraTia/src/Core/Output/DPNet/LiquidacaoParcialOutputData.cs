/*
 * Flat result combining balances, the holder's name and address, product terms, interest and tax
 * amounts, and descriptive text. Amounts are decimal and dates are DateTime, neither nullable, so
 * an unset amount reads 0 and an unset date reads DateTime.MinValue. Its fields match
 * LiquidacaoTotalOutputData one for one, apart from the extra SaldoContabilistico.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.DPNet
{
    public class LiquidacaoParcialOutputData : OutputData
    {
        public decimal SaldoDisponivel { get; set; }

        public string NrCtaDO { get; set; }

        public string NomeAbrev { get; set; }

        public string LinhaMorada1 { get; set; }

        public string LinhaMorada2 { get; set; }

        public string Localidade { get; set; }

        public string CodigoPostal { get; set; }

        public string Pais { get; set; }

        public string Estado { get; set; }

        public string CodigoProduto { get; set; }

        public decimal TaxaJuro { get; set; }

        public DateTime DataAbertura { get; set; }

        public string CodigoRenovacao { get; set; }

        public string CodigoCapitalizacao { get; set; }

        public string CodIRS_IRC { get; set; }

        public string PrazoVencimento { get; set; }

        public DateTime DataVencimento { get; set; }

        public decimal JuroLiquido { get; set; }

        public decimal JuroBruto { get; set; }

        public decimal MontantePenalizacao { get; set; }

        public decimal MontanteImposto { get; set; }

        public string NomeCompleto { get; set; }

        public string DescricaoProdutoExtrato { get; set; }

        /// <summary>
        /// This is the only member missing from LiquidacaoTotalOutputData, so code shared between
        /// the two must not assume it exists.
        /// </summary>
        public decimal SaldoContabilistico { get; set; }

        public string TituloAcademico { get; set; }

        public string MoedaConta { get; set; }

        public string DescricaoProduto { get; set; }

    }
}
