using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Consulta Movimentos Cartao Credito
    /// </summary>
    [Serializable]
    public class ConsultaMovimentosCartaoCreditoRequestData : DorroVan.OutputData
    {
        /// <summary>
        /// Número da conta do Cartão de Crédito.
        /// </summary>
        public string NrContaCartao;

        /// <summary>
        /// Gets or sets the movements.
        /// </summary>
        /// <value>
        /// The movements.
        /// </value>
        public List<DetalheConsultaMovimentosCartaoCreditoOutputMovimento> Movimentos;
    }

    /// <summary>
    /// Detalhes/Movimentos de Conta de Cartão de Crédito.
    /// </summary>
    [Serializable]
    public class DetalheConsultaMovimentosCartaoCreditoOutputMovimento
    {
        /// <summary>
        /// Data do movimento.
        /// </summary>
        public DateTime DataMovimento { get; set; }

        /// <summary>
        /// Data efectiva do movimento.
        /// </summary>
        public DateTime DataEfectivaMovimento { get; set; }

        /// <summary>
        /// Débito/Crédito.
        /// </summary>
        public string DC { get; set; }

        /// <summary>
        /// Primeira linha descritivo do movimento.
        /// </summary>
        public string LinhaDescritivo1 { get; set; }

        /// <summary>
        /// Segunda linha descritivo do movimento.
        /// </summary>
        public string LinhaDescritivo2 { get; set; }

        /// <summary>
        /// Terceira linha descritivo do movimento.
        /// </summary>
        public string LinhaDescritivo3 { get; set; }

        /// <summary>
        /// Montante do movimento na moeda em que foi efetuada.
        /// </summary>
        public decimal MontanteOriginal { get; set; }

        /// <summary>
        /// Montante do movimento.
        /// </summary>
        public decimal Montante { get; set; }

        /// <summary>
        /// Moeda do movimento.
        /// </summary>
        public string MoedaOriginal { get; set; }
    }
}
