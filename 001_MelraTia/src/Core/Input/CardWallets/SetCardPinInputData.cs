/*
 * Input data wrapping a single SetCardPinCard value.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;

namespace MelraTia.Core.Input.CardWallets
{
    public class SetCardPinInputData : InputData
    {
        public SetCardPinCard Card { get; set; }
    }
}
