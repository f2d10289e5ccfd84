/*
 * Result holding transaction identifiers, customer address lines and a breakdown of charges. Most
 * amounts are Decimal and default to 0, but TotalDebitado and Capital are String.
 * RevogacaoEmprestimoOutputData declares the same members with the same types, so a change here
 * has to be repeated there to keep the two alike.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class LiquidacaoAntecipadaEmprestimoOutputData: OutputData
    {
        /// <summary>
        /// NumeroTransaccao is text, while MontanteTransaccao is a Decimal that reads 0 when unset.
        /// </summary>
        public String NumeroTransaccao { get; set; }
        public Decimal MontanteTransaccao { get; set; }
        public String NrConta { get; set; }
        public String NomeCliente { get; set; }
        public String MoradaLinha1 { get; set; }
        public String MoradaLinha2 { get; set; }
        public String Localidade { get; set; }
        public String CodigoPostal { get; set; }
        public String Pais { get; set; }
        public String Estado { get; set; }
        public String CodigoProduto { get; set; }
        /// <summary>
        /// TotalDebitado and Capital are String, unlike the Decimal amounts around them. Summing
        /// them with those amounts needs a parse first, and unlike the Decimal fields they can be
        /// null.
        /// </summary>
        public String TotalDebitado { get; set; }
        public String Capital { get; set; }
        public Decimal Juros { get; set; }
        public Decimal ImpSeloSobreJuros { get; set; }
        public Decimal ComissaoGarantia { get; set; }
        public Decimal ImpostoSeloSemComGarantia { get; set; }
        public Decimal ComissaoImobilizacao { get; set; }
        public Decimal ImpSeloSemComissaoImobilizacao { get; set; }
        public Decimal ComissaoImobilizacaoPayoff { get; set; }
        public Decimal ImpSeloSemComissaoImobilizacaoPayoff { get; set; }
        public Decimal JurosMoraSobreCapital { get; set; }
        public Decimal ImpSeloSemJurosMoraSobreCapital { get; set; }
        public Decimal JurosMoraSobreJuros { get; set; }
        public Decimal ImpSeloSemJurosMoraSobreJuros { get; set; }
        public Decimal ImpostoLivranca { get; set; }
        public Decimal DespesasDeReembolsoAntecipadoLiquidacao { get; set; }
        /// <summary>
        /// Moeda is a separate string; none of the Decimal amounts carries a currency of its own.
        /// </summary>
        public String Moeda { get; set; }
        public Decimal SaldoDisponivel { get; set; }
        public String NomeAbreviado { get; set; }
    }
}
