/*
 * Flat result combining the available balance, the holder's name and address, product code, rate,
 * opening and maturity dates, interest, penalty and tax amounts, and product descriptions.
 * Non-nullable decimal and DateTime fields cannot show absence: unset values read 0 and
 * DateTime.MinValue. Its fields are LiquidacaoParcialOutputData's without SaldoContabilistico.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.DPNet
{
    public class LiquidacaoTotalOutputData : OutputData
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

        /// <summary>
        /// PrazoVencimento is a string while DataVencimento is a DateTime, and the two are not
        /// cross-checked here.
        /// </summary>
        public string PrazoVencimento { get; set; }

        public DateTime DataVencimento { get; set; }

        public decimal JuroLiquido { get; set; }

        public decimal JuroBruto { get; set; }

        public decimal MontantePenalizacao { get; set; }

        public decimal MontanteImposto { get; set; }

        public string NomeCompleto { get; set; }

        public string DescricaoProdutoExtrato { get; set; }

        public string TituloAcademico { get; set; }

        public string MoedaConta { get; set; }

        public string DescricaoProduto { get; set; }

    }
}
