/*
 * Serializable fee models. ComissaoData describes one commission: codes, description, value, tax,
 * liquidation date and operation values. ComissoesData wraps a list of them as service output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - Tarifário
    /// </summary>
    [Serializable]
    public class ComissaoData
    {
        public string CodigoComissaoCentral;

        public string DescritivoComissao;

        public decimal ValorComissao;

        public decimal ValorImposto;

        public string Verba;

        public string IVA;

        public string CodigoComissao;

        public DateTime DataLiquidacao;

        public decimal ValorOperacao;

        public decimal ValorEstimadoOperacao;
    }

    /// <summary>
    /// Model for Service - Tarifário
    /// </summary>
    [Serializable]
    public class ComissoesData : DorroVan.OutputData
    {
        /// <summary>
        /// No initialiser, so it is null until the response fills it in.
        /// </summary>
        public List<ComissaoData> Comissoes;
    }
}
