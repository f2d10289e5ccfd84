/*
 * Request with three string fields, SubscriptionId, NrConta and TipoCartao, all null until the
 * caller assigns them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.Cartoes
{
    public class ConsultaEstadoPedidoCartaoInputData : InputData
    {
        public string SubscriptionId { get; set; }

        public string NrConta { get; set; }

        public string TipoCartao { get; set; }
    }
}
