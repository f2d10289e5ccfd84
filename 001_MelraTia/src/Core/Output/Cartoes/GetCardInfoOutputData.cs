/*
 * Card info result with a subscription id, a card number and three proxy arrays for general,
 * ecommerce and geographic card limits, each null until set.
 */
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
	public class GetCardInfoOutputData: OutputData
    {
        public string SubscriptionId { get; set; } 
        public string card_number { get; set; } 

        public meltania.Proxies.Cartoes.card_limit[] card_limit_collection { get; set; }  
        public meltania.Proxies.Cartoes.card_limit_ecommerce[] card_limit_ecommerce_control_collection { get; set; }  
        public meltania.Proxies.Cartoes.card_limit_geographic[] card_limit_geographic_control_collection { get; set; }  

    }
}
