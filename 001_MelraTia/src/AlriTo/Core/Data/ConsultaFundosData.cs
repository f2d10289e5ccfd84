/*
 * Input data for fund queries. ConsultaFundosData gives a quote date and subscription, and
 * ConsultaFundoData adds a single fund code.
 */
using System;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Inherits DataCotacao and SubscriptionId, so one fund is queried with the same date and
    /// subscription as the list.
    /// </summary>
    public class ConsultaFundoData : ConsultaFundosData
    {
        public string CodigoFundo;
    }

    public class ConsultaFundosData : InputData
    {
        public DateTime DataCotacao;
        public string SubscriptionId;
    }
}
