/*
 * Posts one NrConta through MobileInput and receives a flat record of 45 fields. Amounts and rates
 * are decimal and most dates are DateTime, yet Prazo, Spread, TaxaReferencia, Arredondamento and
 * JurosUltValor are strings that callers must parse. DateTime fields are non-nullable, so a date
 * the reply leaves out, for example DataFecho, reads DateTime.MinValue.
 */
using System;

namespace meltania.Proxies.MyProject
{
    public class ConsultaCompletaMobileInput : MobileInput<ConsultaCompletaInput> { }

    public class ConsultaCompletaInput
    {
        public string NrConta { get; set; }
    }

    public class ConsultaCompletaOutput : MethodOutput
    {
        public string Produto { get; set; }
        public string DescricaoProduto { get; set; }
        public string NrConta { get; set; }
        public string Titulo { get; set; }
        public string NrCliente { get; set; }
        public string Nome { get; set; }
        public string Balcao { get; set; }
        public string DescricaoBalcao { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime DataFecho { get; set; }
        public string Restricoes { get; set; }
        public string CodigoCorreio { get; set; }
        public string Situacao { get; set; }
        public string ContaAssociada { get; set; }
        /// <summary>
        /// ValorUltimoDeposito and DataUltimoDeposito, like the Levantamento pair below, pair a
        /// decimal with a DateTime; when unset they read 0 and DateTime.MinValue.
        /// </summary>
        public decimal ValorUltimoDeposito { get; set; }
        public DateTime DataUltimoDeposito { get; set; }
        public decimal ValorUltimoLevantamento { get; set; }
        public DateTime DataUltimoLevantamento { get; set; }
        public decimal SaldoMinimo { get; set; }
        public decimal ReforcoMinimo { get; set; }
        public decimal SaldoMaximo { get; set; }
        /// <summary>
        /// Taxa and TaxaInicial are decimal, while TaxaReferencia and Spread below are strings.
        /// </summary>
        public decimal Taxa { get; set; }
        public decimal TaxaInicial { get; set; }
        public string CodigoCapitalizacao { get; set; }
        public string TaxaReferencia { get; set; }
        public string Spread { get; set; }
        public string Arredondamento { get; set; }
        public string Prazo { get; set; }
        public DateTime DataVencimento { get; set; }
        public string OpcaoPagamentoJuros { get; set; }
        public string ContaLancamento { get; set; }
        public string AccaoVencimento { get; set; }
        public string JurosUltValor { get; set; }
        /// <summary>
        /// Decimal totals that read 0 when not set.
        /// </summary>
        public decimal JurosPagosAnoAnterior { get; set; }
        public decimal JurosPagosAnoActual { get; set; }
        public decimal CreditosEfectuados { get; set; }
        public decimal DebitosEfectuados { get; set; }
        public decimal DepositoMinimo { get; set; }
        public decimal DepositoMaximo { get; set; }
        public decimal LevantamentoMinimo { get; set; }
        public decimal JurosCalculados { get; set; }
        /// <summary>
        /// FrequenciaPagamento and the three Penalizacao fields are plain strings with no enum
        /// behind them.
        /// </summary>
        public string FrequenciaPagamento { get; set; }
        public string MetodoPenalizacao { get; set; }
        public string AplicacaoPenalizacao { get; set; }
        public string PenalizacaoAntecipada { get; set; }
    }
}
