/*
 * Carries one card token status string, with no parsing or validation.
 */
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
	public class GetCardTokenStatusOutputData : OutputData
    {
        public string CardTokenStatus { get; set; }
    }
}
