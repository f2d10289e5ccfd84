/*
 * Has no members of its own, so only OutputData's contents reach the caller.
 */
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
	public class UpdateCardStatusOutputData: OutputData
    {

    }
}
