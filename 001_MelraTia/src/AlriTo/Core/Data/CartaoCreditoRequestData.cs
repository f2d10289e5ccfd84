using System;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Cartao Credito
    /// </summary>
    [Serializable]
    public class CartaoCreditoRequestData : DorroVan.OutputData
    {
        /// <summary>
        /// NIB de liquidação.
        /// </summary>
        public string NIBLiquidacao { get; set; }

        /// <summary>
        /// Número da conta global.
        /// </summary>
        public string NrConta { get; set; }

        /// <summary>
        /// Limite de crédito conta global.
        /// </summary>
        public decimal LimiteCreditoContaGlobal { get; set; }

        /// <summary>
        /// Limite de crédito conta cartão.
        /// </summary>
        public decimal LimiteCreditoContaCartao { get; set; }

        /// <summary>
        /// Limite de crédito conta de prestações.
        /// </summary>
        public decimal LimiteCreditoContaPrestacao { get; set; }

        /// <summary>
        /// Saldo em dívida conta cartão.
        /// </summary>
        public decimal SaldoDividaContaCartao { get; set; }

        /// <summary>
        /// Saldo em dívida conta de prestações.
        /// </summary>
        public decimal SaldoDividaContaPrestacaoes { get; set; }

        /// <summary>
        /// Saldo disponivel conta cartão.
        /// </summary>
        public decimal SaldoDisponivelContaCartao { get; set; }

        /// <summary>
        /// Saldo disponivel conta prestação.
        /// </summary>
        public decimal SaldoDisponivelContaPrestacaoes { get; set; }

        /// <summary>
        /// Modalidade actual de pagamento.
        /// </summary>
        public string ModalidadeActualPagamento { get; set; }

        /// <summary>
        /// Valor minimo de pagamento obrigatorio.
        /// </summary>
        public decimal PagamentoMinimoObrigatorio { get; set; }

        /// <summary>
        /// Data limite de pagamento.
        /// </summary>
        public DateTime DataLimitePagamento { get; set; }

        /// <summary>
        /// Entidade multibanco.
        /// </summary>
        public string EntidadeMB { get; set; }

        /// <summary>
        /// Referencia multibanco.
        /// </summary>
        public string ReferenciaMB { get; set; }

        /// <summary>
        /// Pagamento em divida.
        /// </summary>
        public decimal PagamentoAtraso { get; set; }

        /// <summary>
        /// Data do proximo pagamento.
        /// </summary>
        public DateTime DataProximoPagamento { get; set; }

        /// <summary>
        /// Valor do proximo pagamento.
        /// </summary>
        public decimal ValorProximoPagamento { get; set; }

        /// <summary>
        /// Data do ultimo fecho.
        /// </summary>
        public DateTime DataUltimoFecho { get; set; }
    }
}
