/*
 * Carries an array of proxy CriacaoCartaoProcesso records, which stays null until it is set.
 */
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
	public class ConsultaEstadoProcessoCriacaoCartaoOutputData: OutputData
	{
        public AlriTo.Core.Framework.Proxies.CardWallets.CriacaoCartaoProcesso[] Processos { get; set; }
    }
}
