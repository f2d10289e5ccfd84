/*
 * Input data wrapping a single UpdateCardStatusCard value.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;

namespace MelraTia.Core.Input.CardWallets
{
    public class UpdateCardStatusInputData : InputData
    {
       public UpdateCardStatusCard Card { get; set; }
    }
}
