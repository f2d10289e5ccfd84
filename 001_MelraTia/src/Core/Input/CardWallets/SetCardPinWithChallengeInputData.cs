/*
 * Input data wrapping a single SetCardPinWithChallengeCard value as its only property.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;

namespace MelraTia.Core.Input.CardWallets
{
    public class SetCardPinWithChallengeInputData : InputData
    {
        public SetCardPinWithChallengeCard Card { get; set; }
    }
}
