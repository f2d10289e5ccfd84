using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Consulta Movimentos Cartao
    /// </summary>
    [Serializable]
    public class ConsultaMovimentosCartaoRequestData : DorroVan.OutputData
    {
        /// <summary>
        /// End date.
        /// </summary>
        public DateTime DataFim;

        /// <summary>
        /// InitiaL date.
        /// </summary>
        public DateTime DataInicio;

        /// <summary>
        /// List of movements.
        /// </summary>
        public List<DetalheConsultaMovimentosCartaoOutputMovimento> Movimentos;

        /// <summary>
        /// Credit card number.
        /// </summary>
        public string NrCartao;

        /// <summary>
        /// Client number.
        /// </summary>
        public string NrCliente;

        /// <summary>
        /// Account number.
        /// </summary>
        public string NrConta;
    }

    /// <summary>
    /// Model for Service - Consulta Movimentos Cartao
    /// </summary>
    [Serializable]
    public class DetalheConsultaMovimentosCartaoOutputMovimento
    {
        /// <summary>
        /// Date.
        /// </summary>
        public DateTime DataMovimento { get; set; }

        /// <summary>
        /// Value date.
        /// </summary>
        public DateTime DataValor { get; set; }

        /// <summary>
        /// Debit / Credit.
        /// </summary>
        public string DC { get; set; }

        /// <summary>
        /// Detail line 1.
        /// </summary>
        public string Descritivo1 { get; set; }

        /// <summary>
        /// Detail line 2.
        /// </summary>
        public string Descritivo2 { get; set; }

        /// <summary>
        /// Detail line 3.
        /// </summary>
        public string Descritivo3 { get; set; }

        /// <summary>
        /// Original currency.
        /// </summary>
        public string MoedaOriginal { get; set; }

        /// <summary>
        /// Amount.
        /// </summary>
        public decimal Montante { get; set; }

        /// <summary>
        /// Original amount.
        /// </summary>
        public decimal MontanteOriginal { get; set; }
    }
}
