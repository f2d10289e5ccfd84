/*
 * Carries a subscription id and a card number, both as strings.
 */
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
	public class UpdateCardTransactionControlOutputData: OutputData
    {
        public string SubscriptionId { get; set; }
        public string card_number { get; set; }
    }
}
