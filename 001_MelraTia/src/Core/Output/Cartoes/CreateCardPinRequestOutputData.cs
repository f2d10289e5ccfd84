/*
 * Defines no fields; the response carries only the members inherited from OutputData.
 */
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
	public class CreateCardPinRequestOutputData: OutputData
	{

    }
}
