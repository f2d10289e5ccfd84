/*
 * OutputData pairing a ContaCartao string with its list of ResumoExtractoContaCartaoDetalhe lines.
 */
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
	public class ResumoExtractoContaCartaoRequestData : DorroVan.OutputData
	{
        public string ContaCartao;

        public List<ResumoExtractoContaCartaoDetalhe> ExtractoConta;
	}
}
