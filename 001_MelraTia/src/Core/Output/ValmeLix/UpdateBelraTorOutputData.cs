/*
 * Output data type that adds no members of its own to OutputData.
 */
using DorroVan;

namespace MelraTia.Core.Output.ValmeLix
{
	public class UpdateBelraTorOutputData : OutputData
	{
	}
}
