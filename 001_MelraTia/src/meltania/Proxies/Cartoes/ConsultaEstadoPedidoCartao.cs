/*
 * Request and reply for a lookup posted through MobileInput with SubscriptionId, NrConta and
 * TipoCartao as strings. The reply adds five string fields to MethodOutput, so callers parse any
 * codes or numbers themselves.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.Cartoes
{
    public class ConsultaEstadoPedidoCartaoMobileInput : MobileInput<ConsultaEstadoPedidoCartaoInput> { }

    public class ConsultaEstadoPedidoCartaoInput
    {
        public string SubscriptionId { get; set; }
        public string NrConta { get; set; }
        public string TipoCartao { get; set; }
    }

    public class ConsultaEstadoPedidoCartaoOutput : MethodOutput
    {
        public string TipoCartao { get; set; }
        public string Estado { get; set; }
        public string NrCartao { get; set; }
        public string CodigoSituacaoCartao { get; set; }
        public string NomeCliente { get; set; }
    }
}
