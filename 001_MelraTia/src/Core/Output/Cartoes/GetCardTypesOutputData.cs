/*
 * Holds a List of proxy CardType entries alongside a Dummy string.
 */
using System.Collections.Generic;
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
	public class GetCardTypesOutputData : OutputData
    {
        public List<meltania.Proxies.Cartoes.CardType> CardTypes { get; set; }

        public string Dummy { get; set; }       
        
    }
}
