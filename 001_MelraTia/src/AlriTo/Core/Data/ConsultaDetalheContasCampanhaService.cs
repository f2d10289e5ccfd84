using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Consulta Detalhe Conta Campanha
    /// </summary>
    [Serializable]
    public class ConsultaDetalheContasCampanhaRequestData : DorroVan.OutputData
    {
        /// <summary>
        /// Valor total a pagar no proximo pagamento.
        /// </summary>
        public decimal MontanteTotalProximoPagamento;

        /// <summary>
        /// Gets or sets the current content detail accounts.
        /// </summary>
        /// <value>
        /// The current content detail accounts.
        /// </value>
        public List<ConsultaDetalheContasCampanhaDetalhe> DetalheContas;
    }

    /// <summary>
    /// Detalhes descritivo campanha conta.
    /// </summary>
    [Serializable]
    public class ConsultaDetalheContasCampanhaDetalhe
    {
        /// <summary>
        /// Data de inicio para devolução.
        /// </summary>
        public DateTime DataInicio { get; set; }

        /// <summary>
        /// Data de vencimento para devolução.
        /// </summary>
        public DateTime DataVencimento { get; set; }

        /// <summary>
        /// Data do próximo pagamento.
        /// </summary>
        public DateTime DataProximoPagamento { get; set; }

        /// <summary>
        /// Nome da campanha promocional.
        /// </summary>
        public string NomeCampanha { get; set; }

        /// <summary>
        /// Conta Campanha.
        /// </summary>
        public string ContaCampanha { get; set; }

        /// <summary>
        /// Valor Total por devolver.
        /// </summary>
        public decimal ValorTotal { get; set; }

        /// <summary>
        /// Saldo em dívida.
        /// </summary>
        public decimal SaldoDivida { get; set; }

        /// <summary>
        /// Valor da prestação para devolução.
        /// </summary>
        public decimal ValorPrestacao { get; set; }
    }
}
