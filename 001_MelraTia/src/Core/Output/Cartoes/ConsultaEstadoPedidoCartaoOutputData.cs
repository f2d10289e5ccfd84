/*
 * Card request status result with card type, state, card number, situation code and customer name,
 * all as plain strings.
 */
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
	public class ConsultaEstadoPedidoCartaoOutputData : OutputData
	{
        public string TipoCartao { get; set; }

        public string Estado { get; set; }

        public string NrCartao { get; set; }

        public string CodigoSituacaoCartao { get; set; }

        public string NomeCliente { get; set; }
    }
}
