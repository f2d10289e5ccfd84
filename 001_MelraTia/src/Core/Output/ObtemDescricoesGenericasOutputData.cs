/*
 * Output data returning its result as a System.Data DataSet in Resultado.
 */
using System.Data;
using DorroVan;

namespace MelraTia.Core.Output
{
	public class ObtemDescricoesGenericasOutputData : OutputData
	{
		public DataSet Resultado { get; set; }
	}
}
